/*
 * Forwards progression and design events to GameAnalytics unchanged, one call each; callers reach
 * it as a scene singleton through SingeltonBase.
 */
using GameAnalyticsSDK;

public class GAManager : SingeltonBase<GAManager>
{
    public void LogProgressionEvent(GAProgressionStatus status, string progression1, string progression2, string progression3)
    {
        GameAnalytics.NewProgressionEvent(status, progression1, progression2, progression3);
    }

    public void LogDesignEvent(string eventName)
    {
        GameAnalytics.NewDesignEvent(eventName);
    }
}
