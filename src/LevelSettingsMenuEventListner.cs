/*
 * Runs the settings screen, where the control, graphics and sound buttons store their choice in
 * UserPrefs and redraw the button sprites from the stored value. Start draws all three groups from
 * the saved prefs, and Update keeps the coin count current. Control choice is stored as
 * accelerometerFactor, with 0 for steer, 1 for tilt and 2 for touch; HUDMenuEventListner reads
 * this value in-game. Graphics choice is stored as resolution, with 0 for high, 1 for medium and 2
 * for low.
 */
using UnityEngine;

public class LevelSettingsMenuEventListner : MonoBehaviour
{

    public UILabel coinsLabel;
    public GameObject soundBtn;
    public GameObject touchControl;
    public GameObject steerControl;
    public GameObject tiltControl;
    public GameObject high;
    public GameObject med;
    public GameObject low;
    // Use this for initialization
    void Start()
    {
        SetSoundButtonState();
        InitializeControls();
        ChangeRes();
    }

    void OnDestroy()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
       coinsLabel .text = UserPrefs.totalCoins.ToString();
    }
    
    public void ShowShopMenu()
    {
        GAManager.Instance.LogDesignEvent("MainMenu:Shop");
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,
                                                        GameManager.GameState.STORE);
    }

    /// <summary>
    /// Returns to the main menu after unloading unused assets.
    /// </summary>
    public void HideMenu()
    {
        Resources.UnloadUnusedAssets();	
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND
                                                       ,GameManager.GameState.MAINMENU);
    }
  
    /// <summary>
    /// Each control change logs an analytics design event and then redraws the three control
    /// buttons.
    /// </summary>
    public void ChangeControlToSteer()
    {
        UserPrefs.accelerometerFactor = 0;
        GAManager.Instance.LogDesignEvent("SettingsMenu:Controls:Steer");
        InitializeControls();
    }
    public void ChangeControlToTilt()
    {
        UserPrefs.accelerometerFactor = 1;
        GAManager.Instance.LogDesignEvent("SettingsMenu:Controls:Tilt");
        InitializeControls();
    }
    public void ChangeControlToTouch()
    {
        UserPrefs.accelerometerFactor = 2;
        GAManager.Instance.LogDesignEvent("SettingsMenu:Controls:Touch");
        InitializeControls();
    }

    /// <summary>
    /// Flips the sound setting. Turning it off mutes through GameManager, sets the sprite to "of"
    /// and enables the button's UIPlaySound; turning it on does the reverse. Either way,
    /// UserPrefs.Save is called afterwards.
    /// </summary>
    public void ToggleSound()
    {
       if (UserPrefs.isSound)
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
            soundBtn.GetComponent<UIPlaySound>().enabled = true;
            UserPrefs.isSound = false;
            soundBtn.GetComponentInChildren<UISprite>().spriteName = "of";
        }
        else
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
            UserPrefs.isSound = true;
            soundBtn.GetComponent<UIPlaySound>().enabled = false;
            soundBtn.GetComponentInChildren<UISprite>().spriteName = "on";
        }
        UserPrefs.Save();
    }

    /// <summary>
    /// Draws the sound button from the saved setting without changing the sound state.
    /// </summary>
    private void SetSoundButtonState()
    {
        if(UserPrefs.isSound)
        {
          soundBtn.GetComponentInChildren<UISprite>().spriteName = "on";
        }
        else
        {
            soundBtn.GetComponentInChildren<UISprite>().spriteName = "of";
        }
    }

    /// <summary>
    /// The chosen scheme gets its "-p" sprite and the other two get their plain sprites; a value
    /// outside 0 to 2 leaves all three sprites as they were.
    /// </summary>
    public void InitializeControls()
    {
       if(UserPrefs.accelerometerFactor == 0)
        {
            steerControl.GetComponentInChildren<UISprite>().spriteName = "steering-p";
            tiltControl.GetComponentInChildren<UISprite>().spriteName = "tilt";
            touchControl.GetComponentInChildren<UISprite>().spriteName = "touch";
        }
        else if(UserPrefs.accelerometerFactor == 1)
        {
            tiltControl.GetComponentInChildren<UISprite>().spriteName = "tilt-p";
            touchControl.GetComponentInChildren<UISprite>().spriteName = "touch";
            steerControl.GetComponentInChildren<UISprite>().spriteName = "steering";
        }
        else if(UserPrefs.accelerometerFactor == 2)
        {
            touchControl.GetComponentInChildren<UISprite>().spriteName = "touch-p";
            steerControl.GetComponentInChildren<UISprite>().spriteName = "steering";
            tiltControl.GetComponentInChildren<UISprite>().spriteName = "tilt";
        }
    }

    /// <summary>
    /// The graphics buttons only store and log the level; ChangeRes then marks the chosen button
    /// with its "-on" sprite.
    /// </summary>
    public void ChangeRestoHigh()
    {
        UserPrefs.resolution = 0;
        GAManager.Instance.LogDesignEvent("SettingsMenu:Graphics:High");
        ChangeRes(); 
    }

    public void ChangeRestoMed()
    {
        UserPrefs.resolution = 1;
        GAManager.Instance.LogDesignEvent("SettingsMenu:Graphics:Med");
        ChangeRes(); 
    }

    public void ChangeRestoLow()
    {
        UserPrefs.resolution = 2;
        GAManager.Instance.LogDesignEvent("SettingsMenu:Graphics:Low");
        ChangeRes(); 
    }

    /// <summary>
    /// Any resolution value other than 0, 1 or 2 leaves the sprites unchanged.
    /// </summary>
    public void ChangeRes()
    {
        if (UserPrefs.resolution == 0)
        {

            high.GetComponentInChildren<UISprite>().spriteName = "high-on";
            med.GetComponentInChildren<UISprite>().spriteName = "medium-off";
            low.GetComponentInChildren<UISprite>().spriteName = "low-off";

        }
        else if (UserPrefs.resolution == 1)
        {
            high.GetComponentInChildren<UISprite>().spriteName = "high-off";
            med.GetComponentInChildren<UISprite>().spriteName = "medium-on";
            low.GetComponentInChildren<UISprite>().spriteName = "low-off";

        }
        else if (UserPrefs.resolution == 2)
        {
            high.GetComponentInChildren<UISprite>().spriteName = "high-off";
            med.GetComponentInChildren<UISprite>().spriteName = "medium-off";
            low.GetComponentInChildren<UISprite>().spriteName = "low-on";

        }
    }

}
