using UnityEngine;

namespace GoogleMobileAds.Mediation
{
    public class AppLovinClientFactory
    {
        public static GoogleMobileAds.Common.Mediation.AppLovin.IAppLovinClient
            AppLovinInstance()
        {
#if UNITY_EDITOR
            return new GoogleMobileAds.Common.Mediation.AppLovin.AppLovinClient();
#elif UNITY_ANDROID
            return GoogleMobileAds.Android.Mediation.AppLovin.AppLovinClient.Instance;
#elif UNITY_IOS
            return GoogleMobileAds.iOS.Mediation.AppLovin.AppLovinClient.Instance;
#else
            return null;
#endif
        }
    }
}
