using UnityEngine;

namespace GoogleMobileAds.Mediation
{
    public class UnityAdsClientFactory
    {
        public static GoogleMobileAds.Common.Mediation.UnityAds.IUnityAdsClient
            UnityAdsInstance()
        {
#if UNITY_EDITOR
            return new GoogleMobileAds.Common.Mediation.UnityAds.UnityAdsClient();
#elif UNITY_ANDROID
            return GoogleMobileAds.Android.Mediation.UnityAds.UnityAdsClient.Instance;
#elif UNITY_IOS
            return GoogleMobileAds.iOS.Mediation.UnityAds.UnityAdsClient.Instance;
#else
            return null;
#endif
        }
    }
}
