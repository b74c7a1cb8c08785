using UnityEngine;

/// <summary>
/// Settings and progress, read from PlayerPrefs on first use and written back by Save.
/// isIgnoreAds, isloading and isAudioDisabled are kept for the run only.
/// </summary>
public static class UserPrefs
{
    public static int currentEpisode = PlayerPrefs.GetInt("currentEpisode", 1);
    public static int currentLevel = PlayerPrefs.GetInt("currentLevel", 1);
    // Highest unlocked level of each of the three episodes.
    public static int[] unlockLevelsArrays =
    {
        PlayerPrefs.GetInt("unlockLevels1", 1), PlayerPrefs.GetInt("unlockLevels2", 1), PlayerPrefs.GetInt("unlockLevels3", 1)
    };
    public static int totalCoins = PlayerPrefs.GetInt("totalCoins", 0);
    // Steering mode: 0 wheel, 1 tilt, 2 touch.
    public static int accelerometerFactor = PlayerPrefs.GetInt("accelerometerFactor", 2);
    // Graphics quality: 0 high, 1 medium, 2 low.
    public static int resolution = PlayerPrefs.GetInt("resolution", 0);
    public static bool isSound = GetBool("isSound", true);
    public static bool isMusic = GetBool("isMusic", true);
    public static bool isTutorialShown = GetBool("isTutorialShown", false);
    public static bool isTricksTutorialShown = GetBool("isTricksTutorialShown", false);
    public static bool isIgnoreAds = false;
    public static bool isloading = false;
    public static bool isAudioDisabled = false;

    public static void Save()
    {
        PlayerPrefs.SetInt("currentEpisode", currentEpisode);
        PlayerPrefs.SetInt("currentLevel", currentLevel);
        for (int i = 0; i < unlockLevelsArrays.Length; i++)
            PlayerPrefs.SetInt("unlockLevels" + (i + 1), unlockLevelsArrays[i]);
        PlayerPrefs.SetInt("totalCoins", totalCoins);
        PlayerPrefs.SetInt("accelerometerFactor", accelerometerFactor);
        PlayerPrefs.SetInt("resolution", resolution);
        SetBool("isSound", isSound);
        SetBool("isMusic", isMusic);
        SetBool("isTutorialShown", isTutorialShown);
        SetBool("isTricksTutorialShown", isTricksTutorialShown);
        PlayerPrefs.Save();
    }

    private static bool GetBool(string key, bool defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    private static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
