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
        foreach (var button in buttons)
        {
            Tap(button);
        }
        return Navigation.CurrentPage;
    }

    [Fact]
    public void Start_ShowsMainPageInNavigationPageFullScreen()
    {
        var activity = Start("en-US");

        Assert.IsType<MainPage>(Navigation.RootPage);
        Assert.Same(Navigation.RootPage, Navigation.CurrentPage);
        Assert.Equal(WindowManagerFlags.Fullscreen, activity.Window.Attributes.Flags);
    }

    [Fact]
    public void Camisa_ShareShowsTypedNameAndNumberInLabelsWithoutButtons()
    {
        var camisa = Open("en-US", "btn2024", "btnHome");
        camisa.FindByName<Entry>("Entry_name").Text = "SALAH";
        camisa.FindByName<Entry>("Entry_nro").Text = "11";

        // Share waits for ever on its alert here, once the device's capture has failed.
        SynchronizationContext.SetSynchronizationContext(null);
        Tap("Btn_Share");

        Assert.True(camisa.FindByName<Label>("Label_name").IsVisible);
        Assert.Equal("SALAH", camisa.FindByName<Label>("Label_name").Text);
        Assert.Equal("11", camisa.FindByName<Label>("Label_nro").Text);
        Assert.False(camisa.FindByName<Entry>("Entry_name").IsVisible);
        Assert.False(camisa.FindByName<Entry>("Entry_nro").IsVisible);
        Assert.False(camisa.FindByName<Button>("Btn_Save").IsVisible);
        Assert.False(camisa.FindByName<Button>("Btn_Voltar").IsVisible);
    }

    [Fact]
    public async Task ScreenshotService_SavesImageIntoGalleryFolder()
    {
        Start("en-US");
        var service = MauiApplication.Current.Services.GetRequiredService<IScreenshotService>();

        await service.SaveImageToGallery([1, 2, 3], "screenshot_test.jpg");

        string pictures = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath;
        Assert.Equal([1, 2, 3], File.ReadAllBytes(Path.Combine(pictures, "screenshot_test.jpg")));
    }
}
