/*
 * Drives the whole app as Android would: each test starts a new application and main activity
 * under a chosen culture, then taps buttons by x:Name on whichever page is on top of the
 * NavigationPage. The assertions check navigation stack sizes, translated texts, colours and
 * fonts, ad calls written to the console, and the image file that is saved. The tests share static
 * state (the current application, CurrentUICulture, Console output), so the assembly turns off
 * parallel runs.
 */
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
        // This has to be set before OnCreate, since MainPage reads CurrentUICulture once, in its
        // constructor; fr-FR gives FR, which gets the Portuguese texts.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        // The constructor replaces MauiApplication.Current, and OnCreate must run before the
        // activity, whose start reads that application's Application and Services.
        new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
        var activity = new MainActivity();
        new Instrumentation().CallActivityOnCreate(activity, null);
        return activity;
    }

    /// <summary>
    /// Windows[0].Page is the NavigationPage that App wraps MainPage in; the cast fails if that
    /// wrapping is dropped.
    /// </summary>
    static NavigationPage Navigation => (NavigationPage)Microsoft.Maui.Controls.Application.Current!.Windows[0].Page!;

    static Page Tap(string button)
    {
        // FindByName searches only the page on top, so the name must belong to that page; the page
        // read afterwards is wherever the click navigated.
        Navigation.CurrentPage.FindByName<Button>(button).SendClicked();
        return Navigation.CurrentPage;
    }

    /// <summary>
    /// Taps each name in turn on the page that is then current, for example btnClassicos then
    /// btn1989 gives Classicos and then that season's Menu.
    /// </summary>
    static Page Open(string culture, params string[] buttons)
    {
        Start(culture);
        foreach (var button in buttons)
        {
            Tap(button);
        }
        return Navigation.CurrentPage;
    }

    static string Text(Page page, string button) => page.FindByName<Button>(button).Text;

    [Fact]
    public void Start_ShowsMainPageInNavigationPageFullScreen()
    {
        var activity = Start("en-US");

        Assert.IsType<MainPage>(Navigation.RootPage);
        Assert.Same(Navigation.RootPage, Navigation.CurrentPage);
        // Equality with Fullscreen alone means any other flag left on the window,
        // ForceNotFullscreen included, fails the test.
        Assert.Equal(WindowManagerFlags.Fullscreen, activity.Window.Attributes.Flags);
    }

    [Fact]
    public void MainPage_SeasonButtonOpensMenuOfThatSeason()
    {
        var menu = Open("en-US", "btn2024");

        Assert.IsType<Menu>(menu);
        Assert.Equal(["Home", "Away", "Third", "Back"], new[] { "btnHome", "btnAway", "btnThird", "BotaoVoltar" }.Select(b => Text(menu, b)));
        Assert.Equal("#2B2B29", menu.FindByName<Button>("btnAway").BackgroundColor.ToArgbHex());
        // The lettering Picker is expected to be visible for 2024 and hidden for the classic 1989
        // season.
        Assert.True(menu.FindByName<Picker>("PickerFont").IsVisible);
    }

    [Theory]
    [InlineData("en-US", "Classics", "Back", "Home", "Save", "PUT YOUR NAME HERE")]
    [InlineData("es-ES", "Clásicos", "Volver", "Local", "Guardar", "INTRODUZCA SU NOMBRE AQUI")]
    [InlineData("fr-FR", "Clássicos", "Voltar", "Tradicional", "Salvar", "DIGITE SEU NOME AQUI")]
    public void Pages_ShowTheTextsOfTheDeviceLanguage(string culture, string classics, string back, string home, string save, string name)
    {
        Assert.Equal(classics, Text(Open(culture), "btnClassicos"));
        var classicos = Tap("btnClassicos");
        Assert.IsType<Classicos>(classicos);
        Assert.Equal(back, Text(classicos, "BotaoVoltar"));
        // btn2019 sits on the Classicos page just tapped, so this opens a classic season's Menu.
        Assert.Equal(home, Text(Tap("btn2019"), "btnHome"));
        var camisa = Tap("btnHome");
        Assert.Equal(save, Text(camisa, "Btn_Save"));
        Assert.Equal(name, camisa.FindByName<Entry>("Entry_name").Text);
    }

    [Fact]
    public void Classicos_SeasonOpensItsMenuAndBackReturnsToMainPage()
    {
        var menu = Open("en-US", "btnClassicos", "btn1989");

        Assert.IsType<Menu>(menu);
        Assert.False(menu.FindByName<Picker>("PickerFont").IsVisible);
        Assert.Equal("#CE1021", menu.FindByName<Button>("btnAway").BorderColor.ToArgbHex());
        Assert.IsType<Classicos>(Tap("BotaoVoltar"));
        Assert.Same(Navigation.RootPage, Tap("BotaoVoltar"));
    }

    [Fact]
    public void Classicos_LoadsTheInterstitialOnceAndShowsItAfterEachSeason()
    {
        Open("en-US", "btnClassicos");
        // The console is swapped only after Open, so the count covers just the three taps, and the
        // ad calls report themselves as console lines.
        var console = new StringWriter();
        Console.SetOut(console);

        Tap("btn2004");
        Tap("BotaoVoltar");
        Tap("btn2000");

        var calls = console.ToString().Split('\n');
        // Two seasons opened from the same Classicos page should give one load and two shows.
        Assert.Single(calls, line => line.StartsWith("ads: LoadInterstitial"));
        Assert.Equal(2, calls.Count(line => line.StartsWith("ads: ShowInterstitial")));
    }

    [Fact]
    public void Menu_PremiereLeagueLetteringOpensCamisaWithLeagueFont()
    {
        var menu = Open("en-US", "btn2023");
        // Index 1 is expected to pick the Premier League lettering, which shows on Camisa as the
        // PL2024 font.
        menu.FindByName<Picker>("PickerFont").SelectedIndex = 1;

        var camisa = Tap("btnAway");

        Assert.Equal("away23.png", ((FileImageSource)camisa.BackgroundImageSource).File);
        Assert.Equal("PL2024", camisa.FindByName<Entry>("Entry_name").FontFamily);
        Assert.Equal("PL2024", camisa.FindByName<Label>("Label_nro").FontFamily);
    }

    [Fact]
    public void Menu_BackFromModernSeasonOpensNewMainPage()
    {
        Open("en-US", "btn2020", "BotaoVoltar");

        Assert.IsType<MainPage>(Navigation.CurrentPage);
        // Back from 2020 pushes a new MainPage instead of popping, so the stack holds MainPage,
        // Menu and MainPage: 3 pages.
        Assert.Equal(3, Navigation.Navigation.NavigationStack.Count);
    }

    /// <summary>
    /// Each row gives the taps, then the expected background (image file or colour), and the text
    /// colour and font family of the four name and number fields.
    /// </summary>
    [Theory]
    [InlineData("btnClassicos btn1989 btnAway", "#FFFFFF", "#CE1021", "Liverpool90")]
    [InlineData("btn2021 btnHome", "home21.png", "#FFFFFF", "Liverpoll18")]
    [InlineData("btn2024 btnAway", "#2B2B29", "#FFFFFF", "Liverpoll23")]
    public void Camisa_SetsBackgroundColourAndLetteringOfSeasonAndKit(string buttons, string background, string colour, string font)
    {
        var camisa = Open("en-US", buttons.Split(' '));

        Assert.IsType<Camisa>(camisa);
        Assert.Equal(background, camisa.BackgroundImageSource is FileImageSource image ? image.File : camisa.BackgroundColor.ToArgbHex());
        foreach (var name in new[] { "Entry_name", "Label_name", "Entry_nro", "Label_nro" })
        {
            var text = camisa.FindByName<ITextStyle>(name);
            Assert.Equal(colour, text.TextColor.ToArgbHex());
            Assert.Equal(font, text.Font.Family);
        }
    }

    [Theory]
    [InlineData("btn2020 btnHome", 4)]
    [InlineData("btnClassicos btn1983 btnHome", 3)]
    public void Camisa_BackOpensNewMenuFrom2020OnElsePops(string buttons, int pages)
    {
        Open("en-US", buttons.Split(' '));

        Assert.IsType<Menu>(Tap("Btn_Voltar"));
        // From 2020, back pushes another Menu (MainPage, Menu, Camisa, Menu: 4); from classic 1983
        // it pops (MainPage, Classicos, Menu: 3).
        Assert.Equal(pages, Navigation.Navigation.NavigationStack.Count);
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

        // After Share, the typed name and number are expected in the visible labels, with the
        // entries and buttons hidden.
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
        // Resolved from the provider that Start just built, so this is the singleton registered in
        // MauiProgram.
        var service = MauiApplication.Current.Services.GetRequiredService<IScreenshotService>();

        await service.SaveImageToGallery([1, 2, 3], "screenshot_test.jpg");

        // Read through the same call the service uses, which creates the folder if needed, so the
        // test reads the file where it was written.
        string pictures = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath;
        Assert.Equal([1, 2, 3], File.ReadAllBytes(Path.Combine(pictures, "screenshot_test.jpg")));
    }
}
