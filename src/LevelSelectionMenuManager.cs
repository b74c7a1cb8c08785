/*
 * Shows one page panel at a time. The arrow handlers wrap around both ends and slide the new page
 * in from the side it comes from, and the coin label is refreshed every frame.
 */
using UnityEngine;

/// <summary>
/// Level picker showing levels in pages of eight, opening on the page of the highest unlocked level
/// in the current episode.
/// </summary>
public class LevelSelectionMenuManager : MonoBehaviour
{
    public GameObject[] panels;
    public UILabel coinsLabel;
    private int currentPanel;
    private int levelsPerPanel = 8;
    void Start()
    {
        // Example: unlock count 9 in the current episode gives (9-1)/8 = page 1, the second panel.
        currentPanel = (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] - 1) / levelsPerPanel;

        for (int i = 0; i < panels.Length; i++)
        {
            if (i == currentPanel)
                panels[i].SetActive(true);
            else
                panels[i].SetActive(false);
        }
    }

    void Update()
    {
        coinsLabel.text = UserPrefs.totalCoins.ToString();
    }
    public void Back()
    {
        SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu();
    }

    public void Shop()
    {
        // Frees unused assets before switching to the store state.
        Resources.UnloadUnusedAssets();	
         SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,
                                                         GameManager.GameState.STORE);
    }

    public void LeftPanel()
    {
        panels[currentPanel].SetActive(false);

        // Wraps around, so left from page 0 goes to the last page.
        currentPanel = currentPanel == 0 ? panels.Length - 1 : currentPanel - 1;

        panels[currentPanel].SetActive(true);

        // Resetting to the resting position first ensures the slide ends at the centre, because
        // MoveFrom animates from x -700 back to the position the panel holds when it starts. This
        // matters when an earlier slide left the panel part-way.
        panels[currentPanel].transform.localPosition = Vector3.zero;

        iTween.MoveFrom(panels[currentPanel], iTween.Hash("x", -700, "time", 1.3f,"isLocal",true, "easeType", iTween.EaseType.easeOutCubic));
    }

    public void RightPanel()
    {
        panels[currentPanel].SetActive(false);

        // Wraps around, so right from the last page returns to page 0, and the page enters from
        // the opposite side.
        currentPanel = currentPanel == (panels.Length - 1) ? 0 : currentPanel + 1;

        panels[currentPanel].SetActive(true);
        panels[currentPanel].transform.localPosition = Vector3.zero;

        iTween.MoveFrom(panels[currentPanel], iTween.Hash("x", 700, "time", 1.3f, "isLocal", true, "easeType", iTween.EaseType.easeOutCubic));
    }

   
}
