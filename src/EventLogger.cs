using GameAnalyticsSDK;

/// <summary>
/// Reports the game's events to GameAnalytics.
/// </summary>
public static class EventLogger
{
    public static void GameStarted()
    {
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, "Run");
    }

    public static void GameEnded(int level, int score)
    {
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, "Level" + level, score);
    }

    public static void HardmodeUnlocked()
    {
        GameAnalytics.NewDesignEvent("HardmodeUnlocked");
    }
}
