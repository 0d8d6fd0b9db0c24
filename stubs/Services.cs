// Stand-ins for the outside services the game reports to (not the real SDKs): GameAnalytics and
// Facebook record each call in the log; the ad mediation clients are the editor's empty clients.
using UnityEngine;

namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus
    {
        Start,
        Complete
    }

    public static class GameAnalytics
    {
        public static void Initialize() => Debug.Log("GameAnalytics Initialize");

        public static void NewProgressionEvent(GAProgressionStatus status, string progression01, int score = 0)
        {
            Debug.Log($"GameAnalytics Progression {status} {progression01} score {score}");
        }

        public static void NewDesignEvent(string eventName) => Debug.Log("GameAnalytics Design " + eventName);
    }
}

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Completes at once and calls onInitComplete.
        /// </summary>
        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            IsInitialized = true;
            Debug.Log("FB Init");
            onInitComplete();
        }

        public static void ActivateApp() => Debug.Log("FB ActivateApp");
        public static void LogAppEvent(string logEvent) => Debug.Log("FB LogAppEvent " + logEvent);
    }
}

namespace GoogleMobileAds.Common.Mediation.AppLovin
{
    public interface IAppLovinClient
    {
    }

    public class AppLovinClient : IAppLovinClient
    {
    }
}

namespace GoogleMobileAds.Common.Mediation.Tapjoy
{
    public interface ITapjoyClient
    {
    }

    public class TapjoyClient : ITapjoyClient
    {
    }
}

namespace GoogleMobileAds.Common.Mediation.UnityAds
{
    public interface IUnityAdsClient
    {
    }

    public class UnityAdsClient : IUnityAdsClient
    {
    }
}

namespace GoogleMobileAds.Common.Mediation.Vungle
{
    public interface IVungleClient
    {
    }

    public class VungleClient : IVungleClient
    {
    }
}
