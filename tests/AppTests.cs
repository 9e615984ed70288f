using System.Globalization;
using Android.App;
using Android.Runtime;
using Android.Views;
using CamisaLiverpool;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CamisaLiverpool.Tests;

public class AppTests
{
    // Starts the app as Android does, with the device language of the given culture.
    static MainActivity Start(string culture)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
        var activity = new MainActivity();
        new Instrumentation().CallActivityOnCreate(activity, null);
        return activity;
    }

    static NavigationPage Navigation => (NavigationPage)Microsoft.Maui.Controls.Application.Current!.Windows[0].Page!;

    static Page Tap(string button)
    {
        Navigation.CurrentPage.FindByName<Button>(button).SendClicked();
        return Navigation.CurrentPage;
    }

    static Page Open(string culture, params string[] buttons)
    {
        Start(culture);
        return buttons.Select(Tap).LastOrDefault(Navigation.CurrentPage);
    }

    [Fact]
    public void Start_ShowsMainPageInNavigationPageFullScreen()
    {
        var activity = Start("en-US");

        Assert.IsType<MainPage>(Navigation.RootPage);
        Assert.Same(Navigation.RootPage, Navigation.CurrentPage);
        Assert.Equal(WindowManagerFlags.Fullscreen, activity.Window.Attributes.Flags);
    }
}
