// Stand-in for AdMob (GoogleMobileAds.Api): no ad network here; showing an ad prints which one shows.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId) => this.adUnitId = adUnitId;

        public void Show() => Console.WriteLine("AdMob banner shows, " + adUnitId);
    }

    public class InterstitialAd
    {
        readonly string adUnitId;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void Show() => Console.WriteLine("AdMob interstitial shows, " + adUnitId);
    }
}
