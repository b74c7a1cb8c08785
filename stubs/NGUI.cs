// Stand-in for the NGUI widgets the scripts use: plain components holding what they show.
using UnityEngine;

public class UIWidget : MonoBehaviour { }

public class UISprite : UIWidget
{
    public string spriteName;
    public float fillAmount = 1f;
}

public class UILabel : UIWidget { public string text = string.Empty; }

public class UIPlaySound : MonoBehaviour { }
