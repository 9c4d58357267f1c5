using GoogleMobileAds.Api;
using UnityEngine;

public class AdmobAddsCalling : MonoBehaviour
{
    public static BannerView bannerView;
    static InterstitialAd interstitial;

    /// <summary>
    /// Awake runs before Splash.Start, so bannerView is set by the time Splash shows it.
    /// </summary>
    void Awake()
    {
        bannerView = new BannerView(GameIds.admobBannerId);
        interstitial = new InterstitialAd(GameIds.admobInterstitialId);
    }

    public static void showInterstitail()
    {
        interstitial.Show();
    }
}
