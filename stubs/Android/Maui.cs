// Stand-in for MAUI's Android-only start (MauiApplication, MauiAppCompatActivity), which the MAUI
// workload brings: it builds the app and creates its window as MAUI does on Android, with no screen.
using Android.OS;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;

namespace Microsoft.Maui
{
    public abstract class MauiApplication : Android.App.Application
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership)
        {
            Current = this;
        }

        public static MauiApplication Current { get; private set; } = null!;

        public IServiceProvider Services { get; private set; } = null!;

        public IApplication Application { get; private set; } = null!;

        protected abstract Hosting.MauiApp CreateMauiApp();

        public virtual void OnCreate()
        {
            var mauiApp = CreateMauiApp();
            Services = mauiApp.Services;
            Application = Services.GetRequiredService<IApplication>();
        }
    }

    public class MauiAppCompatActivity : Android.App.Activity
    {
        protected internal override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var mauiApplication = MauiApplication.Current;
            mauiApplication.Application.CreateWindow(new ActivationState(new MauiContext(mauiApplication.Services)));
        }
    }
}
