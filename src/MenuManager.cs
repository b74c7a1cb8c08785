using UnityEngine;

/// <summary>
/// Shows one of the menus at a time, in their order; the first is shown at start.
/// </summary>
public class MenuManager : SingeltonBase<MenuManager>
{
    public GameObject[] menus;
    private int currentMenu;

    public void SwitchNextMenu()
    {
        SwitchTo(currentMenu + 1);
    }

    public void SwitchPreviousMenu()
    {
        SwitchTo(currentMenu - 1);
    }

    private void SwitchTo(int menu)
    {
        menus[currentMenu].SetActive(false);
        currentMenu = menu;
        menus[currentMenu].SetActive(true);
    }
}
