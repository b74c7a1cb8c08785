/*
 * Drives the player's vehicle from on-screen HUD buttons and shows race readouts. The button press
 * and release handlers only set flags. FixedUpdate runs only in the GAMEPLAY state with a target
 * assigned, and it turns those flags into ramped throttle, brake, boost and steering values on
 * target. LateUpdate then reads the vehicle back into the speed, gear, trick and camera labels.
 * Start resets the shared static input state, ducks the SoundManager music and may open a
 * tutorial; OnDestroy undoes the ducking. UserPrefs.accelerometerFactor picks both the steering
 * source and which steer controls are visible: 0 uses the wheel, 1 device tilt, and 2 the
 * left/right buttons.
 */
using UnityEngine;
using System;


public class HUDMenuEventListner : MonoBehaviour
{
    private GameObject car;
    public EVP.VehicleController target;
    /// <summary>
    /// FixedUpdate and LateUpdate do nothing until this is true and target is non-null; nothing in
    /// this class sets it.
    /// </summary>
    public bool isTargetAssigned = false;
    public EVP.VehicleManager vm;
    private DeviceOrientation orientation;
    public SteeringWheel steeringWheel;
    private AudioSource soundManagerAudio;
    private Vector3 org;
   
    public static bool  isTutorialShown = false;

    /// <summary>
    /// These flags are static, so they outlive any one HUD object; Start therefore clears them each
    /// time a HUD starts.
    /// </summary>
    public static bool isReverse = false;
    public static bool isAccel = false;
    public static bool isLeft = false;
    public static bool isRight = false;
    public static bool isBrakePressed = false;
    public static bool isBoost = false;
    public static bool isBoosting = false;
    public static bool isReset = false;
    private bool isBackDrive = false;
    private bool soundChanged = false;

    /// <summary>
    /// These are per-step accumulators: each grows by factor on every fixed step while its input is
    /// held and is fed to target. In wheel and tilt modes, steerPressedTime instead holds the
    /// steering value directly.
    /// </summary>
    public static float steerPressedTime = 0.0f;
    public static float accelPressedTime = 0.0f;
    public static float reversePressedTime = 0.0f;
    public static float brakePressedTime = 0.0f;

    /// <summary>
    /// Scales target.speed into the number shown in speedLabel; see LateUpdate.
    /// </summary>
    public static float SpeedMultiplier = 2.6f;
    /// <summary>
    /// Holds elapsed seconds in most modes and remaining seconds in tricks mode; FixedUpdate moves
    /// it each step.
    /// </summary>
    public float time = 0.0f;
    public static string msg = string.Empty;
    /// <summary>
    /// Ramp step added on each FixedUpdate to held throttle, reverse and touch steering, so 40
    /// steps take a value from 0 to 1.0.
    /// </summary>
    private float factor = 0.025f;
    public UIWidget msgPanel;

    public UISprite  rpmSprite;
    public UISprite  boostSprite;
    public UILabel timerLabel;
    public UILabel speedLabel;
    public UILabel gearLabel;
    public UILabel rpmLabel;
    public UILabel trickLabel;
    public GameObject  leftSteerBtn;
    public GameObject rightSteerBtn;
    public GameObject  btnFwdDrive;
    public GameObject  btnRwdDrive;
    public GameObject speedometer;
    public UIWidget TutorialContainer;
    private UILabel currentTutorialLabel;
    private int currentTutorialLabelNo = 1;
    public UILabel [] TutorialLabels;
    public GameObject  ShowTutorialButtons;
    public GameObject  CloseTutorialButton;
    public UILabel camH;
    public UILabel camD;

    /// <summary>
    /// Seconds left before trickLabel is cleared; it is held at 2 while TricksHandler.trickString
    /// is non-empty.
    /// </summary>
    private float tricksTextShowTime;
    /// <summary>
    /// Lets the scale-in animation play once per trick text instead of every frame.
    /// </summary>
    private bool isTrickLabelShown = false;
    /// <summary>
    /// Refreshes which steering controls are visible and unmutes the vehicle's audio, reversing
    /// what OnDisable does.
    /// </summary>
    public void OnEnable()
    {
        changecontrols();
        if(target)
        {
           target.GetComponent<EVP.VehicleAudio>().MuteSound(false);
        }
    }

    public void OnDisable()
    {
        changecontrols();
        if (target)
        {
            target.GetComponent<EVP.VehicleAudio>().MuteSound(true);
        }
    }

    void Start()
    {
        SingeltonBase<GAManager>.Instance.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, "LevelStart",
                                                        "Episode" + UserPrefs.currentEpisode, "Level" + UserPrefs.currentLevel);
        orientation = UnityEngine.Input.deviceOrientation;

        // Static input state left by a previous HUD, such as a held accelerate flag, would
        // otherwise carry into this level.
        isBrakePressed = false;
        isReverse = false;
        isAccel = false;
        isLeft = false;
        isRight = false;
        isBoost = false;
        isBoosting = false;
        steerPressedTime = 0.0f;
        accelPressedTime = 0.0f;
        brakePressedTime = 0.0f;
        isReset = false;

        rpmSprite.fillAmount = 0.0f;
        trickLabel.text = string.Empty;
        // A GameObject named SoundManager must exist in the scene; otherwise Find returns null and
        // the GetComponent call throws.
        soundManagerAudio = GameObject.Find("SoundManager").GetComponent<AudioSource>();
        // Halves the menu music for the race; OnDestroy doubles it back (and undoes a held
        // accelerate's ducking), so the two must stay paired.
        soundManagerAudio.volume /= 2;
        SingeltonBase<SubMenusManager>.Instance.SetHud(this.gameObject);
        changecontrols();

        // Tricks mode counts down from Constants.TrickModeTime; every other mode leaves time at 0
        // and counts up in FixedUpdate.
        if (Constants.GameMode == Constants.GAME_MODE.TRICKS_MODE)
        {
            time = Constants.TrickModeTime;
        }

        // The ring tutorial shows only in episode 1, only for modes other than NO_TIME and
        // TRICKS_MODE, and only until UserPrefs.isTutorialShown is set. The tricks tutorial is
        // checked only when that case fails, and it needs a mode other than NORMAL_MODE and
        // NO_TIME.
        if (!UserPrefs.isTutorialShown && Constants.GameMode != Constants.GAME_MODE.NO_TIME &&
            Constants.GameMode != Constants.GAME_MODE.TRICKS_MODE && UserPrefs.currentEpisode == 1)
        {
            // Only the first label's text is set here; the later labels keep their own text and
            // OnClickNextTutorial steps through them.
            TutorialLabels[0].text = "Follow the arrow and collect all the rings to complete the level!";

            TutorialContainer.gameObject.SetActive(true);
           
           
        }
        else if (!UserPrefs.isTricksTutorialShown && Constants.GameMode != Constants.GAME_MODE.NORMAL_MODE &&
                   Constants.GameMode != Constants.GAME_MODE.NO_TIME && UserPrefs.currentEpisode == 1)
        {
            TutorialLabels[0].text = "Preform tricks and jumps in 3 minutes to get highest score possible!";
            TutorialContainer.gameObject.SetActive(true);
        }        
    }

    /// <summary>
    /// Releasing accelerate first removes any held-accelerate duck, then doubling undoes Start's
    /// halving. Example: music at 1.0 is halved to 0.5, ducked to 0.125 while accelerating,
    /// restored to 0.5 by the release and to 1.0 here.
    /// </summary>
    void OnDestroy()
    {
        if(soundManagerAudio)
        {
            onReleaseAccelerateForward();
            soundManagerAudio.volume *= 2;
        }
    }

    /// <summary>
    /// Runs every physics step, so every ramp below advances per step, not per second. Pausing
    /// switches the state away from GAMEPLAY, which makes this method return at once.
    /// </summary>
    void FixedUpdate()
    {
        if(SingeltonBase<GameManager>.Instance.GetCurrentGameState()!= GameManager.GameState.GAMEPLAY)
        {
            return;

        }
        
       
       if(target == null || !isTargetAssigned)
       {
          return;
       }

       //Time Calculation
       if (Constants.GameMode == Constants.GAME_MODE.TRICKS_MODE)
       {
           // When the countdown reaches zero or below, vm.HandleOutOfTimeTricksMode is called on
           // every step for as long as the state stays GAMEPLAY. The label stops updating once
           // time is negative.
           time -= Time.deltaTime;
           if (time >= 0)
           {
              // Example: time 125.4 shows "2 : 05"; the seconds are the remainder cut to whole digits.
              timerLabel.text = string.Format("{0:0} : {1:00}", (Mathf.Floor(time / 60)), Mathf.Floor(time % 60));
           }
           if (time <= 0)
           {
               vm.HandleOutOfTimeTricksMode();
           }
        }
        else
        {
            // Other modes count elapsed time upward and use the same minutes : seconds format.
            time += Time.deltaTime;
            timerLabel.text = string.Format("{0:0} : {1:00}", (Mathf.Floor(time / 60)), Mathf.Floor(time % 60));
        }

        // Touch mode ramps steering by factor per step, downward for left and upward for right;
        // releasing either button resets it to 0.
        if(UserPrefs.accelerometerFactor == 2)
        {
            if (isLeft)
            {
                steerPressedTime -= factor;
            }
            else if (isRight)
            {
                steerPressedTime += factor;
            }
        }
        if (UserPrefs.accelerometerFactor == 0)
        {
           // Steering-wheel mode copies the wheel's value on each step.
           steerPressedTime = steeringWheel.GetInput();
        }
        if (UserPrefs.accelerometerFactor == 1)
        {
            // Tilt mode ignores small tilts: x must lie beyond ±0.2 (beyond ±0.4 once doubled).
            // Example: x 0.5 gives steer 0.75 and x 0.1 gives 0. An x above about 0.67 gives more
            // than 1, and the range check at the end then leaves it unapplied.
            if (Input.acceleration.x * 2 < -0.4f || Input.acceleration.x * 2 > 0.4f)
            {
                steerPressedTime = Input.acceleration.x * 1.5f;
            }
            else
                steerPressedTime = 0.0f;
        }
        

       // The branches are checked in this order: forward accelerate, reverse, boost, then nothing
       // held. A held accelerate ramps throttle up by factor per step, reaching 1.0 after 40
       // steps, and sets brakeInput to its negative.
       if(isAccel)
       {
          accelPressedTime += factor;
          reversePressedTime = 0.0f;
          target.throttleInput = accelPressedTime;
          target.brakeInput = -accelPressedTime;
       }
       else if(isReverse)
       {
          // Reverse ramps throttle negative in the same way and clears any forward ramp.
          reversePressedTime += factor;
          accelPressedTime = 0.0f;
          target.throttleInput = -reversePressedTime;
          target.brakeInput = 0.0f;
       }
       else if(isBoost)
       {
          // Boost acts only when neither accelerate nor reverse is held. While the gauge has fill,
          // it forces full throttle, enables camera motion blur and adds 0.3 along the car's
          // forward to its velocity each step. Each step drains 0.005 of fill, so a full gauge
          // lasts 200 steps. Camera.main must carry a MotionBlur component.
          if(boostSprite.fillAmount > 0.0f )
          {
              target.throttleInput = 1.0f;
              isBoosting = true;
              boostSprite.fillAmount -= 0.005f;
              Camera.main.GetComponent<MotionBlur>().enabled = true;
              target.gameObject.GetComponent<Rigidbody>().velocity += target.transform.forward * 0.3f;
          }
          else
          {
               // While boost stays held, an empty gauge turns off the blur and drops all drive
               // input.
               Camera.main.GetComponent<MotionBlur>().enabled = false;
               isBoosting = false;
               if(!isAccel)
               {
                   accelPressedTime = 0.0f;
                   reversePressedTime = 0.0f;
                   target.throttleInput = 0.0f;
                   target.brakeInput = 0.0f;
               }
          }
       }
       else
       {
          // With nothing held, the ramps reset, so the next press starts from zero.
          accelPressedTime = 0.0f;
          reversePressedTime = 0.0f;
          target.throttleInput = 0.0f;
          target.brakeInput = 0.0f;
       }
       // This runs after the drive branches, so braking overrides their brakeInput with full
       // brake. It also restarts the throttle ramps from zero once the brake is released.
       if(isBrakePressed)
       {
             accelPressedTime = 0.0f;
             reversePressedTime = 0.0f;
             target.brakeInput = 1.0f;
       }
       
       // The gauge refills by 0.0003 per step whenever boost is not held, so going from empty to
       // full takes about 3334 steps.
       if(boostSprite.fillAmount < 1.0f && !isBoost)
       {
            boostSprite.fillAmount += 0.0003f;
       }   
        // Steering outside ±1 is not applied, so steerInput keeps its last in-range value.
        // Example: touch steering at 1.025 leaves steerInput near 1.0 until release.
        if(steerPressedTime >= -1.0f && steerPressedTime <= 1.0f)
       {
           target.steerInput = steerPressedTime;
       }

}

    /// <summary>
    /// Refreshes the HUD text from the vehicle after the frame's updates. It has no game-state
    /// check, only the target check.
    /// </summary>
    void LateUpdate()
    {
       if (target == null || !isTargetAssigned)
        {
            return;
        }

       // The sign is flipped for negative speed, so reversing shows a positive figure. Example:
       // speeds of 10 and -10 both show 26.
       if(target.speed > 0.0f)
       {
          speedLabel.text = ((int)(target.speed * SpeedMultiplier)).ToString();
       }
       else
       {
           speedLabel.text = ((int)(target.speed * -SpeedMultiplier)).ToString();
       }

        // Example: while a trick string is present the timer is held at 2. After the string
        // clears, the timer drops by Time.deltaTime each frame, clamped at 0, and the label
        // empties 2 seconds later.
        tricksTextShowTime = string.IsNullOrEmpty(TricksHandler.trickString) ? Mathf.Max(0, tricksTextShowTime - Time.deltaTime) : 2f;

        if(tricksTextShowTime == 0.0f)
        {
           trickLabel.text = string.Empty;
           if (isTrickLabelShown)
           {
               isTrickLabelShown = false;
           }
        }
        else if (!string.IsNullOrEmpty(TricksHandler.trickString))
        {
            // While the string is non-empty the label follows it, and the scale-in from double
            // size plays only on the first frame it appears. During the 2-second tail after the
            // string clears, the label keeps its last text.
            trickLabel.text = TricksHandler.trickString;
            if (!isTrickLabelShown)
            {
                isTrickLabelShown = true;
                iTween.ScaleFrom(trickLabel.gameObject, iTween.Hash("x", 2, "y", 2, "time", 1, "easeType", iTween.EaseType.linear));
            }
        }

        // Needs a VehicleAudio component on target; its simulated gear prints as a number, and -1
        // is shown as R.
        gearLabel.text = target.GetComponent<EVP.VehicleAudio>().simulatedGear.ToString();
        if(gearLabel.text.Equals("-1"))
        gearLabel.text = "R";

        // Camera distance and height are static on CameraSmoothFollow, so these labels show the
        // values that the camera buttons at the end of this class change.
        camD.text = EVP.CameraSmoothFollow.distance.ToString();
        camH.text = EVP.CameraSmoothFollow.height.ToString();
    }

    /// <summary>
    /// Acts only during GAMEPLAY: it mutes the car, stops time with a timeScale of 0 and switches
    /// the game to PAUSED.
    /// </summary>
    public void onClickPauseButton()
    {
        if(SingeltonBase<GameManager>.Instance.GetCurrentGameState()!= GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        
        if(target)
        target.GetComponent<EVP.VehicleAudio>().MuteSound(true);
        Time.timeScale = 0.0f;
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PAUSED);
    }
    
    /// <summary>
    /// Asks vm to select the next vehicle; ChangeVehicle does the same without the game-state
    /// check.
    /// </summary>
    public void onClickCameraButton()
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        vm.SelectNextVehicle();
    }
    /// <summary>
    /// The drive toggle decides the effect: forward drive sets isAccel and back drive sets
    /// isReverse. The music drops to a quarter of its volume, and soundChanged prevents a second
    /// duck until a release.
    /// </summary>
    public void onPressAccelerateForward(bool isDown)
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        if(!isBackDrive)
        isAccel = true;
        else
        isReverse = true;
       if(!soundChanged)
        {
             soundManagerAudio.volume -= (soundManagerAudio.volume * 0.75f);
             soundChanged = true;
        }

    }

    /// <summary>
    /// Multiplying by 4 reverses the 75% cut, so 0.5 goes to 0.125 and back to 0.5. Volume is left
    /// alone when no duck is active. Both drive flags are cleared, so this also ends a back-drive
    /// press.
    /// </summary>
    public void onReleaseAccelerateForward()
    {
        if(soundChanged)
        {
            soundManagerAudio.volume *= 4;
            soundChanged = false;
        }
            
        
        isAccel = false;
        isReverse = false;
        accelPressedTime = 0.0f;
    }

    /// <summary>
    /// Sets reverse directly, whatever the drive toggle says, and drops any forward ramp; it does
    /// not duck the music.
    /// </summary>
    public void onPressAccelerateBackward(bool isDown)
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        isReverse = true;
        accelPressedTime = 0.0f;

    }

    public void onReleaseAccelerateBackward()
    {
        isReverse = false;
    }

    /// <summary>
    /// Only sets the flag; FixedUpdate applies full brake for as long as it stays set.
    /// </summary>
    public void onPressBrake(bool isDown)
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        isBrakePressed = true;
        accelPressedTime = 0.0f;
    }

    public void onReleaseBrake()
    {
        isBrakePressed = false;
    }

    /// <summary>
    /// Only sets the flag; FixedUpdate spends the gauge only while neither accelerate nor reverse
    /// is held.
    /// </summary>
    public void onPressBoost(bool isDown)
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        isBoost = true;
        isBoosting = true;
    }

    /// <summary>
    /// Releasing boost also turns off the camera motion blur that boosting enabled.
    /// </summary>
    public void onReleaseBoost()
    {
        isBoost = false;
        isBoosting = false;
        Camera.main.GetComponent<MotionBlur>().enabled = false;
    }

    /// <summary>
    /// The forward-drive button switches to back drive and swaps itself for the other button;
    /// onClickRwdDrive switches back. Only later accelerate presses see the change.
    /// </summary>
    public void onClickFwdDrive()
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        isBackDrive = true;
        btnFwdDrive.SetActive(false);
        btnRwdDrive.SetActive(true);
    }

    public void onClickRwdDrive()
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        isBackDrive = false;
        btnFwdDrive.SetActive(true);
        btnRwdDrive.SetActive(false);
    }

    /// <summary>
    /// Left and right only set flags. Releasing either resets steering to 0, a value that wheel and
    /// tilt modes overwrite on the next step.
    /// </summary>
    public void onPressTurnLeft(bool isDown)
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        isLeft = true;
    }

    public void onReleaseTurnLeft()
    {
        steerPressedTime = 0.0f;
        isLeft = false;
    }

    public void onPressTurnRight(bool isDown )
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        isRight = true;
    }

    public void onReleaseTurnRight()
    {
        steerPressedTime = 0.0f;
        isRight = false;
    }

   

    /// <summary>
    /// The target must carry a WheelControllerGenericNew component, which performs the respawn.
    /// </summary>
    public void onPressRespawn(bool isDown)
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        target.gameObject.GetComponent<WheelControllerGenericNew>().Respawn();
    }

    /// <summary>
    /// Repair is handed to vm, and this handler has no game-state check.
    /// </summary>
    public void OnClickRepairCar()
    {
        vm.RepairCar();
    }

    /// <summary>
    /// The tutorial is marked as seen only in NORMAL_MODE and TRICKS_MODE; closing it in any other
    /// mode is not remembered.
    /// </summary>
    public void OnClickSkipTutorial()
    {
        TutorialContainer.gameObject.SetActive(false);
        if (Constants.GameMode == Constants.GAME_MODE.NORMAL_MODE)
        {
            UserPrefs.isTutorialShown = true;
        }
        else if (Constants.GameMode == Constants.GAME_MODE.TRICKS_MODE)
        {
            UserPrefs.isTricksTutorialShown = true;
        }
    }

    /// <summary>
    /// The counter starts at 1 and holds the index of the next label to show. Example with 3
    /// labels: the first click shows label 1 and sets the counter to 2. The second click swaps in
    /// the close button, shows label 2 and sets it to 3. The third click hides the tutorial and
    /// records it as seen.
    /// </summary>
    public void OnClickNextTutorial()
    {
        if(currentTutorialLabelNo +1 == TutorialLabels.Length)
        {
            ShowTutorialButtons.SetActive(false);
            CloseTutorialButton.SetActive(true);
        }
        if (currentTutorialLabelNo >= TutorialLabels.Length)
        {
            TutorialContainer.gameObject.SetActive(false);
            if (Constants.GameMode == Constants.GAME_MODE.NORMAL_MODE)
            {
                UserPrefs.isTutorialShown = true;
            }
            else if (Constants.GameMode == Constants.GAME_MODE.TRICKS_MODE)
            {
                UserPrefs.isTricksTutorialShown = true;
            }
           
        } 
        else
        {
            if (TutorialLabels[currentTutorialLabelNo - 1].gameObject)
                TutorialLabels[currentTutorialLabelNo - 1].gameObject.SetActive(false);

            TutorialLabels[currentTutorialLabelNo].gameObject.SetActive(true);
            
            currentTutorialLabelNo += 1;
        }
     
    }
    
    public void ChangeVehicle()
    {
        vm.SelectNextVehicle();
    }

    /// <summary>
    /// Shows the controls for the saved steering mode: the wheel for 0, neither control for 1, and
    /// the left and right buttons for 2; any other value changes nothing. Any exception is caught
    /// and discarded, so a missing reference stops the toggling without breaking OnEnable or Start.
    /// </summary>
    public void changecontrols()
    {
        try
        {
            if (UserPrefs.accelerometerFactor == 0)
            {
                leftSteerBtn.SetActive(false);
                rightSteerBtn.SetActive(false);
                steeringWheel.gameObject.SetActive(true);
            }
            else if (UserPrefs.accelerometerFactor == 1)
            {
                leftSteerBtn.SetActive(false);
                rightSteerBtn.SetActive(false);
                steeringWheel.gameObject.SetActive(false);
            }
            else if(UserPrefs.accelerometerFactor == 2)
            {
                leftSteerBtn.SetActive(true);
                rightSteerBtn.SetActive(true);
                steeringWheel.gameObject.SetActive(false);
            }
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// The trick handlers only write the trick name and score to the Unity log at error level.
    /// </summary>
    public void HandleLoopTrick(int score)
    {
        Debug.LogError("Loop, Score: " + score);

    }

    public void HandleBasketTrick(int score)
    {
        Debug.LogError("Basket, Score: " + score);

    }

    public void HandleCircleTrick(int score)
    {
        Debug.LogError("Circle, Score: " + score);

    }

    /// <summary>
    /// Each camera button moves the shared distance or height by 0.3 per click, and LateUpdate
    /// shows the result.
    /// </summary>
    public void OnClickIncreaseCamDistance()
    {
        EVP.CameraSmoothFollow.distance += 0.3f;
    }

    public void OnClickIncreaseCamHeight()
    {
        EVP.CameraSmoothFollow.height += 0.3f;
    }

    public void OnClickDecreaseCamDistance()
    {
        EVP.CameraSmoothFollow.distance -= 0.3f;
    }

    public void OnClickDeccreaseCamHeight()
    {
        EVP.CameraSmoothFollow.height -= 0.3f;
    }
}
