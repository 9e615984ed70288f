/*
 * Android launch activity: after the base setup it starts the AdMob plugin and the Mobile Ads SDK,
 * then makes the window fullscreen.
 */
using Android.App;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Views;
using Plugin.MauiMTAdmob;

namespace CamisaLiverpool
{
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
    public class MainActivity : MauiAppCompatActivity
    {
        protected override void OnCreate(Android.OS.Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CrossMauiMTAdmob.Current.Init(this, "YOUR_ADMOB_APP_ID");
            MobileAds.Initialize(this);
            // The fullscreen flag is added and ForceNotFullscreen is cleared, so the second flag
            // cannot override the first.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.ClearFlags(WindowManagerFlags.ForceNotFullscreen);
        }
    }
}
