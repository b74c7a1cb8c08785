// Stand-in for the GameAnalytics SDK: prints each event instead of sending it to the analytics service.
using System;

namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus { Undefined, Start, Complete, Fail }

    public static class GameAnalytics
    {
        public static void NewProgressionEvent(GAProgressionStatus status, string p1, string p2, string p3) =>
            Console.WriteLine($"GameAnalytics progression {status} {p1}:{p2}:{p3}");

        public static void NewDesignEvent(string eventName) => Console.WriteLine("GameAnalytics design " + eventName);
    }
}
