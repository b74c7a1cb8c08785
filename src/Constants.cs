public static class Constants
{
    public enum GAME_MODE { NORMAL_MODE, TRICKS_MODE, NO_TIME }

    public static GAME_MODE GameMode = GAME_MODE.NORMAL_MODE;
    // Seconds of a tricks race; the tricks tutorial says 3 minutes.
    public const float TrickModeTime = 180.0f;
}
