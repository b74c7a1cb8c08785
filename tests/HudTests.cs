/*
 * Drives a race HUD through text commands and checks what each control does to the car, the music,
 * the camera and the tutorial. Each test starts a race with Race. It then feeds button events and
 * frame advances through Run, such as "HUD onPressBoost true" or "tick 60". Afterwards it reads
 * back HUD fields, the target car's inputs and shared values such as UserPrefs, Music and the game
 * State. Some checked values, such as isAccel and steerPressedTime, are static, so they are read
 * on HUDMenuEventListner itself rather than on the instance.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class HudTests : GameTest
{
    /// <summary>
    /// True when the AudioSource on the HUD's target car is muted; pausing and state changes switch
    /// it.
    /// </summary>
    static bool Muted(HUDMenuEventListner hud) => hud.target.GetComponent<AudioSource>().mute;
    /// <summary>
    /// Whether the MotionBlur on the main camera is on, which boost turns on and off.
    /// </summary>
    static bool Blur => Camera.main.GetComponent<MotionBlur>().enabled;

    [Fact]
    public void RaceStartLogsTheLevelAndSetsUpTheHud()
    {
        // A default race logs a progression start naming Episode1:Level1 and sets music to 0.5.
        // With the default control setting, the left steer button is shown and the steering wheel
        // hidden.
        var hud = Race();
        Assert.Contains("progression Start LevelStart:Episode1:Level1", output.ToString());
        Assert.Equal(0.5f, Music.volume);
        Assert.Same(hud.gameObject, SubMenusManager.Instance.hud);
        Assert.True(hud.leftSteerBtn.activeSelf);
        Assert.False(hud.steeringWheel.gameObject.activeSelf);
        Assert.True(hud.TutorialContainer.gameObject.activeSelf);
        Assert.StartsWith("Follow the arrow", hud.TutorialLabels[0].text);

        Run("HUD onPressAccelerateForward true");
        Run("HUD onPressBoost true");
        // Destroying the HUD while pedal and boost are held still brings music back to full volume
        // 1.
        Object.Destroy(hud.gameObject);
        Assert.Equal(1f, Music.volume);

        // After a level change and a return to GAMEPLAY, a new HUD is found whose car has zero
        // throttle, so the held pedal does not carry over.
        Run("set Application.loadedLevelName Next");
        Run("tick");
        Run("GameManager ChangeState GAMEPLAY");
        Run("tick");
        Assert.Equal(0f, Object.FindObjectOfType<HUDMenuEventListner>().target.throttleInput);
    }

    [Fact]
    public void TricksRaceCountsDownFromThreeMinutesToTheOutOfTimeHandler()
    {
        Constants.GameMode = Constants.GAME_MODE.TRICKS_MODE;
        var hud = Race();
        // Tricks mode starts the clock at 180 seconds, three minutes, with its own tutorial text.
        Assert.Equal(180f, hud.time);
        Assert.StartsWith("Preform tricks", hud.TutorialLabels[0].text);

        // With 0.03 seconds left, ten ticks run the clock out. The pedal still lifts throttle
        // above zero, but the car's speed stays 0.
        hud.time = 0.03f;
        Run("HUD onPressAccelerateForward true");
        Run("tick 10");
        Assert.True(hud.target.throttleInput > 0);
        Assert.Equal(0f, hud.target.speed);
    }

    [Fact]
    public void DrivingTickCountsTimeAndTurnsPedalsIntoThrottleAndBrake()
    {
        var hud = Race();
        Run("HUD onPressAccelerateForward true");
        Run("tick 60");
        // Sixty ticks show as one second on the timer. Throttle ramps by 0.025 a tick: 60 × 0.025
        // = 1.5. Brake input mirrors it as -1.5 while only the forward pedal is held.
        Assert.Equal("0 : 01", hud.timerLabel.text);
        Assert.Equal(1.5f, hud.target.throttleInput, 3);
        Assert.Equal(-1.5f, hud.target.brakeInput, 3);

        // Pressing brake sets brakeInput straight to 1 instead of ramping.
        Run("HUD onPressBrake true");
        Run("tick");
        Assert.Equal(1f, hud.target.brakeInput);
        Run("HUD onReleaseBrake");
        // Releasing both pedals zeroes throttle and brake within a single tick.
        Run("HUD onReleaseAccelerateForward");
        Run("tick");
        Assert.Equal(0f, hud.target.throttleInput);
        Assert.Equal(0f, hud.target.brakeInput);
        // Reverse ramps down at the same rate: 4 ticks × 0.025 = -0.1.
        Run("HUD onPressAccelerateBackward true");
        Run("tick 4");
        Assert.Equal(-0.1f, hud.target.throttleInput, 3);
    }

    [Fact]
    public void SteeringFollowsTheChosenModeWithinItsLimits()
    {
        var hud = Race();
        Run("HUD onPressTurnLeft true");
        Run("tick 60");
        // steerPressedTime keeps growing past -1 (60 × 0.025 = -1.5), while steerInput stays held
        // within -1 to -0.97.
        Assert.True(HUDMenuEventListner.steerPressedTime < -1f);
        Assert.InRange(hud.target.steerInput, -1f, -0.97f);

        // With accelerometer factor 1, tilt steers. An x of 0.15 yields 0 and an x of 0.5 yields
        // 0.75.
        Run("set UserPrefs.accelerometerFactor 1");
        Run("set Input.acceleration 0.15,0,0");
        Run("tick");
        Assert.Equal(0f, hud.target.steerInput);
        Run("set Input.acceleration 0.5,0,0");
        Run("tick");
        Assert.Equal(0.75f, hud.target.steerInput);

        // Factor 0 selects the on-screen wheel. A drag of -45 gives -0.5, and letting go recentres
        // to 0.
        Run("set UserPrefs.accelerometerFactor 0");
        Run("steeringWheel OnDrag -45,0");
        Run("tick");
        Assert.Equal(-0.5f, hud.target.steerInput);
        Run("steeringWheel OnPress false");
        Run("tick");
        Assert.Equal(0f, hud.target.steerInput);
    }

    [Fact]
    public void SteerButtonsTurnWhileHeldAndCentreOnRelease()
    {
        var hud = Race();
        Run("HUD onPressTurnRight true");
        Run("tick 4");
        // Four ticks × 0.025 = 0.1. Release snaps back to 0 in one tick instead of easing.
        Assert.Equal(0.1f, hud.target.steerInput, 3);
        Run("HUD onReleaseTurnRight");
        Run("tick");
        Assert.Equal(0f, hud.target.steerInput);
    }

    [Fact]
    public void BoostDrainsTheBarToEmptyAndItRefillsAfterRelease()
    {
        var hud = Race();
        Run("HUD onPressBoost true");
        Run("tick 10");
        // Boost drains 0.005 of the bar per tick (1 − 10 × 0.005 = 0.95). It forces throttle to 1
        // and turns blur on.
        Assert.Equal(0.95f, hud.boostSprite.fillAmount, 3);
        Assert.Equal(1f, hud.target.throttleInput);
        Assert.True(Blur);

        // After 200 more ticks the bar is at 1 − 210 × 0.005, below zero. Throttle falls to 0 and
        // blur goes off although the button is still held.
        Run("tick 200");
        Assert.True(hud.boostSprite.fillAmount <= 0);
        Assert.Equal(0f, hud.target.throttleInput);
        Assert.False(Blur);
        float empty = hud.boostSprite.fillAmount;
        // Refill is slower: 10 ticks add 0.003, that is 0.0003 a tick, starting from whatever
        // value the bar drained to.
        Run("HUD onReleaseBoost");
        Run("tick 10");
        Assert.Equal(empty + 0.003f, hud.boostSprite.fillAmount, 4);
    }

    [Fact]
    public void DisplayShowsSpeedGearAndCamera()
    {
        var hud = Race();
        Run("HUD onPressAccelerateBackward true");
        Run("tick 30");
        Assert.True(hud.target.speed < 0);
        // The speed label shows the size of speed × 2.6, truncated to an int, and the gear reads R
        // when moving backward. The camera labels show distance 5 and height 2.
        Assert.Equal(((int)(-hud.target.speed * 2.6f)).ToString(), hud.speedLabel.text);
        Assert.Equal("R", hud.gearLabel.text);
        Assert.Equal("5", hud.camD.text);
        Assert.Equal("2", hud.camH.text);
    }

    [Fact]
    public void TrickZoneShowsTheTrickForTwoSecondsAndReportsItsScore()
    {
        var hud = Race();
        // Entering the Basket trigger logs a score of 200 and shows it on the trick label.
        Run("Basket OnTriggerEnter Car");
        Run("tick");
        Assert.Contains("Basket, Score: 200", output.ToString());
        Assert.Equal("Basket +200", hud.trickLabel.text);

        // The label is still shown 91 ticks after entry and is blank by 111. Leaving the zone does
        // not clear it early.
        Run("Basket OnTriggerExit Car");
        Run("tick 90");
        Assert.Equal("Basket +200", hud.trickLabel.text);
        Run("tick 20");
        Assert.Equal("", hud.trickLabel.text);
    }

    [Fact]
    public void PauseMutesTheCarStopsTimeAndIgnoresPedals()
    {
        var hud = Race();
        // Pausing mutes the car, sets timeScale to 0, switches to PAUSED and hides the HUD.
        Run("HUD onClickPauseButton");
        Assert.True(Muted(hud));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(GameManager.GameState.PAUSED, State);
        Assert.False(hud.gameObject.activeSelf);

        // While paused, a pedal press leaves isAccel false.
        Run("HUD onPressAccelerateForward true");
        Assert.False(HUDMenuEventListner.isAccel);
    }

    [Fact]
    public void HudEnableAndDisableReapplyControlsAndVehicleSound()
    {
        var hud = Race();
        // Going to PAUSED and back to GAMEPLAY toggles the car sound. On return the control
        // setting is read again: with factor 0, the wheel shows and the steer buttons hide.
        Run("GameManager ChangeState PAUSED");
        Assert.True(Muted(hud));
        UserPrefs.accelerometerFactor = 0;
        Run("GameManager ChangeState GAMEPLAY");
        Assert.False(Muted(hud));
        Assert.True(hud.steeringWheel.gameObject.activeSelf);
        Assert.False(hud.leftSteerBtn.activeSelf);
    }

    [Fact]
    public void CameraButtonAndChangeVehicleSelectTheNextVehicle()
    {
        Race();
        // The camera button and ChangeVehicle both step to the next vehicle: Car gives way to
        // Car2, then Car returns.
        Run("HUD onClickCameraButton");
        Assert.False(Get("Car").activeSelf);
        Assert.True(Get("Car2").activeSelf);
        Run("HUD ChangeVehicle");
        Assert.True(Get("Car").activeSelf);
    }

    [Fact]
    public void PedalsDuckTheMusicWhileHeldAndBoostBlursTheView()
    {
        var hud = Race();
        // Holding a pedal ducks music to a quarter of its race volume, 0.125 of 0.5, and release
        // restores it.
        Run("HUD onPressAccelerateForward true");
        Assert.Equal(0.125f, Music.volume);
        Run("HUD onReleaseAccelerateForward");
        Assert.Equal(0.5f, Music.volume);

        Run("HUD onPressBoost true");
        Run("tick");
        Assert.True(Blur);
        // Blur clears on boost release at once, with no tick needed.
        Run("HUD onReleaseBoost");
        Assert.False(Blur);
    }

    [Fact]
    public void DriveToggleSwapsButtonsAndMakesTheForwardPedalReverse()
    {
        var hud = Race();
        // The drive toggle shows only the opposite drive button. In reverse drive the forward
        // pedal ramps negative: -0.1 after 4 ticks.
        Run("HUD onClickFwdDrive");
        Assert.False(hud.btnFwdDrive.activeSelf);
        Assert.True(hud.btnRwdDrive.activeSelf);
        Run("HUD onPressAccelerateForward true");
        Run("tick 4");
        Assert.Equal(-0.1f, hud.target.throttleInput, 3);

        Run("HUD onReleaseAccelerateForward");
        // Toggling back shows the forward button again and hides the reverse one.
        Run("HUD onClickRwdDrive");
        Assert.True(hud.btnFwdDrive.activeSelf);
        Assert.False(hud.btnRwdDrive.activeSelf);
    }

    [Fact]
    public void RespawnPutsTheCarBackAndRepairClearsDamage()
    {
        var hud = Race();
        Run("HUD onPressAccelerateForward true");
        Run("tick 30");
        Assert.True(hud.target.transform.position.z > 0);
        // Respawn sets z back to 0 and zeroes speed at once, without a tick.
        Run("HUD onPressRespawn true");
        Assert.Equal(0f, hud.target.transform.position.z);
        Assert.Equal(0f, hud.target.speed);

        hud.target.damage = 0.7f;
        // Repair clears a damage value of 0.7 to 0.
        Run("HUD OnClickRepairCar");
        Assert.Equal(0f, hud.target.damage);
    }

    [Fact]
    public void TutorialNextAdvancesTheLabelsThenSwapsToCloseAndCloses()
    {
        var hud = Race();
        // The first Next press swaps label 0 for label 1. On label 2 the next and skip buttons
        // give way to the close button. A third press hides the tutorial and records
        // isTutorialShown.
        Run("HUD OnClickNextTutorial");
        Assert.False(hud.TutorialLabels[0].gameObject.activeSelf);
        Assert.True(hud.TutorialLabels[1].gameObject.activeSelf);
        Assert.True(hud.ShowTutorialButtons.activeSelf);
        Run("HUD OnClickNextTutorial");
        Assert.True(hud.TutorialLabels[2].gameObject.activeSelf);
        Assert.False(hud.ShowTutorialButtons.activeSelf);
        Assert.True(hud.CloseTutorialButton.activeSelf);
        Run("HUD OnClickNextTutorial");
        Assert.False(hud.TutorialContainer.gameObject.activeSelf);
        Assert.True(UserPrefs.isTutorialShown);
    }

    [Fact]
    public void TricksTutorialSkippedOrClosedIsMarkedSeen()
    {
        Constants.GameMode = Constants.GAME_MODE.TRICKS_MODE;
        var hud = Race();
        // Skipping in tricks mode records only the tricks flag; the normal tutorial flag stays
        // false.
        Run("HUD OnClickSkipTutorial");
        Assert.False(hud.TutorialContainer.gameObject.activeSelf);
        Assert.True(UserPrefs.isTricksTutorialShown);
        Assert.False(UserPrefs.isTutorialShown);

        UserPrefs.isTricksTutorialShown = false;
        // Three Next presses also end the tricks tutorial and set its flag again.
        for (int i = 0; i < 3; i++) Run("HUD OnClickNextTutorial");
        Assert.True(UserPrefs.isTricksTutorialShown);
    }

    [Fact]
    public void CameraButtonsMoveTheFollowCamera()
    {
        var hud = Race();
        // Each camera button moves by 0.3: distance 5 → 5.3 and height 2 → 1.7. The opposite
        // buttons return them, and the labels update on the next tick.
        Run("HUD OnClickIncreaseCamDistance");
        Run("HUD OnClickDeccreaseCamHeight");
        Run("tick");
        Assert.Equal("5.3", hud.camD.text);
        Assert.Equal("1.7", hud.camH.text);
        Run("HUD OnClickDecreaseCamDistance");
        Run("HUD OnClickIncreaseCamHeight");
        Run("tick");
        Assert.Equal("5", hud.camD.text);
        Assert.Equal("2", hud.camH.text);
    }
}
