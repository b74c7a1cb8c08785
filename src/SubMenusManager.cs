/*
 * Holds the race HUD object that GameManager toggles and TricksHandler messages.
 */
using UnityEngine;

public class SubMenusManager : SingeltonBase<SubMenusManager>
{
    public GameObject hud;

    public void SetHud(GameObject hud)
    {
        this.hud = hud;
    }
}
