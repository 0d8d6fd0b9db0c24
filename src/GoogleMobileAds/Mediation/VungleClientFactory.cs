using UnityEngine;

namespace GoogleMobileAds.Mediation
{
    public class VungleClientFactory
    {
        public static GoogleMobileAds.Common.Mediation.Vungle.IVungleClient
            VungleInstance()
        {
#if UNITY_EDITOR
            return new GoogleMobileAds.Common.Mediation.Vungle.VungleClient();
#elif UNITY_ANDROID
            return GoogleMobileAds.Android.Mediation.Vungle.VungleClient.Instance;
#elif UNITY_IOS
            return GoogleMobileAds.iOS.Mediation.Vungle.VungleClient.Instance;
#else
            return null;
#endif
        }
    }
}
