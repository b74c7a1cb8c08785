using UnityEngine;

/// <summary>
/// Sits on the object holding the menu music's AudioSource.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public AudioClip buttonClick;

    public void PlayButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonClick);
    }
}
