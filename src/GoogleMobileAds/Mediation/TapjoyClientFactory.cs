using UnityEngine;

namespace GoogleMobileAds.Mediation
{
    public class TapjoyClientFactory
    {
        public static GoogleMobileAds.Common.Mediation.Tapjoy.ITapjoyClient TapjoyInstance()
        {
#if UNITY_EDITOR
            return new GoogleMobileAds.Common.Mediation.Tapjoy.TapjoyClient();
#elif UNITY_ANDROID
            return GoogleMobileAds.Android.Mediation.Tapjoy.TapjoyClient.Instance;
#elif UNITY_IOS
            return GoogleMobileAds.iOS.Mediation.Tapjoy.TapjoyClient.Instance;
#else
            return null;
#endif
        }
    }
}
