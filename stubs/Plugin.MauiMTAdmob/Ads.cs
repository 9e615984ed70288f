// Stand-in for the ad plugin Plugin.MauiMTAdmob and Google's ad SDK: no ad is loaded or shown,
// each call only writes one line to the console so that a run shows it.
using Android.Content;
using Microsoft.Maui.Controls;

namespace Plugin.MauiMTAdmob
{
    public static class CrossMauiMTAdmob
    {
        public static MauiMTAdmob Current { get; } = new();
    }

    public class MauiMTAdmob
    {
        public void Init(Context context, string appId) => Console.WriteLine($"ads: Init {appId}");

        public void LoadInterstitial(string adUnitId) => Console.WriteLine($"ads: LoadInterstitial {adUnitId}");

        public void ShowInterstitial() => Console.WriteLine("ads: ShowInterstitial");
    }
}

namespace Plugin.MauiMTAdmob.Controls
{
    /// <summary>
    /// The banner's place on the page, left empty.
    /// </summary>
    public class MTAdView : ContentView
    {
        public string? AdsId { get; set; }
    }
}

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static void Initialize(Context context) => Console.WriteLine("ads: MobileAds.Initialize");
    }
}
