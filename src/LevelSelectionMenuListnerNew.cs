/*
 * Handles the lock state and clicks for one level button, whose GameObject name is its level
 * number. A click on an unlocked button selects that level and moves to the next menu.
 */
using UnityEngine;

public class LevelSelectionMenuListnerNew : MonoBehaviour 
{

    public GameObject lockedSprite;
    void Start()
    {
        RefreshStatus();
    }

    public void RefreshStatus()
    {
        // The name must parse as an integer, or int.Parse throws. Example: an unlock count of 5
        // hides button 5's lock and disables button 6's collider, so button 6 takes no clicks.
        if (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] >= int.Parse(gameObject.name))
            {
                if (lockedSprite != null)
                {
                    lockedSprite.SetActive(false);
                }
                
            }
            else
            {
                GetComponent<BoxCollider>().enabled = false;
            }
    }
    void OnClick()
    {
        if (gameObject.CompareTag("btnLevel"))
        {
           UserPrefs.currentLevel = int.Parse(gameObject.name);
           SingeltonBase<GAManager>.Instance.LogDesignEvent("LevelSelectionMenu::Level" + UserPrefs.currentLevel + "::Selected");
           FindObjectOfType<SoundManager>().GetComponent<AudioSource>().mute = true;
           SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
        }
    }

   
}
