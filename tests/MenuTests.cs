/*
 * Checks the level-selection, settings and loading menus by firing button commands through Run and
 * inspecting scene objects by name, UserPrefs and the game State. Level tests set unlock counts or
 * the current episode before OpenLevels, since the page and locks shown depend on them. The
 * loading tests then advance frames to watch the episode scene load and the hand-off to GAMEPLAY.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : GameTest
{
    /// <summary>
    /// Index of the first active panel in the level menu, or -1 when none is active, as
    /// Array.FindIndex returns.
    /// </summary>
    static int Page() => Array.FindIndex(Object.FindObjectOfType<LevelSelectionMenuManager>().panels, p => p.activeSelf);

    [Fact]
    public void LevelButtonsLockAboveTheUnlockCountAndAClickStartsLoading()
    {
        // With an unlock count of 3, levels up to 3 are open. Level 4 shows its lock and has its
        // collider disabled, so it cannot be clicked.
        UserPrefs.unlockLevelsArrays[0] = 3;
        OpenLevels();
        Assert.False(Get("lock3").activeSelf);
        Assert.True(Get("lock4").activeSelf);
        Assert.False(Get("4").GetComponent<BoxCollider>().enabled);

        // Clicking level 3 stores it as current, logs a design event, mutes music and replaces the
        // level screen with Loading.
        Run("3 OnClick");
        Assert.Equal(3, UserPrefs.currentLevel);
        Assert.Contains("design LevelSelectionMenu::Level3::Selected", output.ToString());
        Assert.True(Music.mute);
        Assert.True(Get("Loading").activeSelf);
        Assert.False(Get("LevelSelection").activeSelf);
    }

    [Fact]
    public void LevelPagesOpenOnTheHighestUnlockedPageAndWrapBothWays()
    {
        // Nine unlocked levels open on page 1. Paging right wraps from the last page to 0, and
        // left wraps from 0 to 2.
        UserPrefs.unlockLevelsArrays[0] = 9;
        UserPrefs.totalCoins = 42;
        OpenLevels();
        Assert.Equal(1, Page());
        Assert.Equal("42", Object.FindObjectOfType<LevelSelectionMenuManager>().coinsLabel.text);
        Run("LevelSelection RightPanel");
        Run("LevelSelection RightPanel");
        Assert.Equal(0, Page());
        Run("LevelSelection LeftPanel");
        Assert.Equal(2, Page());

        Run("LevelSelection Shop");
        Assert.Equal(GameManager.GameState.STORE, State);
        Run("LevelSelection Back");
        Assert.True(Get("MainMenu").activeSelf);
    }

    [Fact]
    public void LevelPagesOpenOnTheCurrentEpisodesPage()
    {
        UserPrefs.currentEpisode = 2;
        // For episode 2 the count at index 1 decides the page, giving page 0 even though index 0
        // holds 12.
        UserPrefs.unlockLevelsArrays[0] = 12;
        UserPrefs.unlockLevelsArrays[1] = 3;
        OpenLevels();
        Assert.Equal(0, Page());
    }

    [Fact]
    public void SettingsStoreEachChoiceAndRedrawItsButtons()
    {
        UserPrefs.totalCoins = 7;
        // One tick lets settings draw from defaults: touch control pressed, high quality on and
        // the coin total shown.
        Run("tick");
        Assert.Equal("touch-p", Get("touchControl").GetComponent<UISprite>().spriteName);
        Assert.Equal("high-on", Get("high").GetComponent<UISprite>().spriteName);
        Assert.Equal("7", Object.FindObjectOfType<LevelSettingsMenuEventListner>().coinsLabel.text);

        Run("Settings ChangeControlToSteer");
        Assert.Equal(0, UserPrefs.accelerometerFactor);
        Assert.Equal("steering-p", Get("steerControl").GetComponent<UISprite>().spriteName);
        Assert.Equal("touch", Get("touchControl").GetComponent<UISprite>().spriteName);

        // Turning sound off silences AudioListener and stores 0 under the PlayerPrefs key isSound.
        Run("Settings ToggleSound");
        Assert.False(UserPrefs.isSound);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("of", Get("soundBtn").GetComponent<UISprite>().spriteName);
        Assert.Equal(0, PlayerPrefs.GetInt("isSound", 1));

        // The quality buttons exclude each other: choosing medium turns high off.
        Run("Settings ChangeRestoMed");
        Assert.Equal("medium-on", Get("med").GetComponent<UISprite>().spriteName);
        Assert.Equal("high-off", Get("high").GetComponent<UISprite>().spriteName);

        Run("Settings ShowShopMenu");
        Assert.Equal(GameManager.GameState.STORE, State);
        Run("Settings HideMenu");
        Assert.Equal(GameManager.GameState.MAINMENU, State);
    }

    [Fact]
    public void LoadingOpensTheEpisodesTrackThenStartsPlayTwoSecondsLater()
    {
        UserPrefs.currentEpisode = 2;
        OpenLevels();
        Run("1 OnClick");
        // At 50 ticks the episode 2 scene DrivingSchool-Env2 is loaded with audio silent and
        // isloading set, but play has not begun. By 110 ticks the state is GAMEPLAY, volume is 1
        // and Loading is gone.
        Run("tick 50");
        Assert.Equal("DrivingSchool-Env2", Application.loadedLevelName);
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(UserPrefs.isMusic);
        Assert.True(UserPrefs.isloading);
        Assert.NotNull(Object.FindObjectOfType<HUDMenuEventListner>());
        Assert.NotEqual(GameManager.GameState.GAMEPLAY, State);

        Run("tick 60");
        Assert.Equal(GameManager.GameState.GAMEPLAY, State);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Null(Get("Loading"));
        Assert.False(UserPrefs.isloading);
    }

    [Fact]
    public void LoadingOutsideTheEpisodesLoadsNothingButStillStartsPlayAndHidesTheAdWhenAdsAreRemoved()
    {
        UserPrefs.isIgnoreAds = true;
        OpenLevels();
        // The episode changes to 4 after the menu opens, so nothing loads. Play still starts after
        // 110 ticks, and with ads removed the ad message is hidden from the first tick.
        UserPrefs.currentEpisode = 4;
        Run("1 OnClick");
        Run("tick");
        Assert.False(Get("addMessage").activeSelf);
        Run("tick 110");
        Assert.Null(Application.loadedLevelName);
        Assert.Equal(GameManager.GameState.GAMEPLAY, State);
    }
}
