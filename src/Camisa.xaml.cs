/*
 * Builds an editable shirt-back screen where the user types a name and number over a background
 * chosen by year and shirt variant, then captures the screen as an image to save to the gallery or
 * share. The constructor sets colors, fonts and translated texts once from its arguments. Every
 * capture follows the same sequence: PreparaPrint swaps the editable entries for read-only labels
 * and hides buttons and the ad, the screenshot service captures the page, and the controls are
 * shown again afterwards. ResetaTela depends on defaultname, which only TraduzTela fills. After a
 * successful save, the share button and an interstitial ad appear.
 */
using Microsoft.Extensions.DependencyInjection;

namespace CamisaLiverpool;

public partial class Camisa : ContentPage
{
    /// <summary>
    /// Resolved from the app's service container in the constructor, so it is null when no
    /// implementation is registered. The share handler checks for that; the save handler calls it
    /// directly.
    /// </summary>
    private readonly IScreenshotService _screenshotService;
    /// <summary>
    /// Chooses the font and color set, and decides whether the back button pushes a new menu or
    /// pops. A year that matches no case leaves fonts and colors at their markup values.
    /// </summary>
    private int year;
    /// <summary>
    /// Only "EN" and "ES" get their own texts. Any other value, including null, falls through to
    /// the Portuguese texts.
    /// </summary>
    private string idioma;
    /// <summary>
    /// Picks one of three variants, 1 to 3, within the chosen year. Any other value leaves the
    /// background and text colors unchanged.
    /// </summary>
    private int tipoCamisa;
    /// <summary>
    /// Filled by TraduzTela in the chosen language and reused by ResetaTela to refill the name
    /// entry after a share.
    /// </summary>
    private string defaultname;
    /// <summary>
    /// Set in TraduzTela and shown only in the alert after a successful gallery save.
    /// </summary>
    private string sucessMessage;
    /// <summary>
    /// Only an exact, case-sensitive match with the one option AjustaFontes tests for switches 2020
    /// to 2024 to the "PL2024" family. Null or any other text keeps each year's own alias.
    /// </summary>
    private string font;
    /// <summary>
    /// Stores the choices, preloads an interstitial ad, resolves the screenshot service and styles
    /// the page. The fields must be assigned before the three styling calls, because each of them
    /// reads those fields.
    /// </summary>
    public Camisa(int ano, string language, int tipo, string vFont = null)
    {
        // Must come first, because every later step writes to controls that the markup creates
        // here.
        InitializeComponent();
        year = ano;
        idioma = language;
        tipoCamisa = tipo;
        font = vFont;
        // Loads the interstitial ad now so that the later ShowInterstitial call after a save has
        // an ad ready to display.
        Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000001");
        // GetService returns null rather than throwing when nothing is registered for the
        // interface.
        _screenshotService = MauiApplication.Current.Services.GetService<IScreenshotService>();
        // The three calls write to separate properties (colors and background, font family and
        // size, texts), so their order does not matter among themselves. TraduzTela still has to
        // run before any ResetaTela call, because it fills defaultname.
        AjustaCores();
        AjustaFontes();
        TraduzTela();
    }
    /// <summary>
    /// Captures the prepared page, writes it to a file, hands the file to the share service, then
    /// restores the editable screen. If the service is missing, nothing is shared, but the screen
    /// is still prepared and then reset.
    /// </summary>
    private async void Btn_Share_Clicked(object sender, EventArgs e)
    {
        // Hides the buttons and the ad and shows the labels before the capture, so that the image
        // holds only the background, the name and the number.
        PreparaPrint();
        if (_screenshotService != null)
        {
            try
            {
                byte[] imageBytes = await _screenshotService.CaptureScreenshotAsync();
                // The same fixed file name in the local app data folder is reused on every share.
                string tempFilePath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "temp_image.jpg"
                );
                // WriteAllBytes replaces any earlier file at this path, so a file left by a
                // previous share does not block this one.
                File.WriteAllBytes(tempFilePath, imageBytes);
                await _screenshotService.ShareImage(tempFilePath, "image/jpeg");

                // Deletion runs only after ShareImage has completed. If any earlier step throws,
                // control jumps to the catch block and this line is skipped.
                File.Delete(tempFilePath);
            }
            catch (Exception)
            {
                // Any failure in capture, file I/O or sharing ends up here. The alert text is
                // fixed and is not translated by idioma.
                await DisplayAlert("Error", "Ih Rapaz... something went wrong, restart your device and try again", "OK");
                // Replaces the root page with a new navigation stack that starts at the menu,
                // which discards the pages that were stacked before.
                Application.Current.MainPage = new NavigationPage(new Menu(year, idioma));
            }
        }

        // Runs on every path, including the missing-service path and the error path. It puts the
        // entries back with their default texts.
        ResetaTela();
    }

    /// <summary>
    /// Prepares the page, asks for storage permission, and saves a capture to the gallery. It does
    /// not call ResetaTela afterwards: the labels stay in place of the entries and the save button
    /// stays hidden, while share, back and the ad reappear, so sharing becomes available only after
    /// a save.
    /// </summary>
    private async void Btn_Save_Clicked(object sender, EventArgs e)
    {
        PreparaPrint();
        // Awaiting the delay hands control back to the UI loop before the permission prompt and
        // the capture, giving the visibility changes from PreparaPrint a chance to take effect.
        await Task.Delay(10);
        bool permissionsGranted = await RequestStoragePermissions();
        if (permissionsGranted)
        {
            // Runs only after storage permission is granted. If it is refused, nothing is captured
            // or saved, and neither the success alert nor the interstitial below is shown.
            byte[] imageBytes = await _screenshotService.CaptureScreenshotAsync();
            // The name is "screenshot_" followed by the four-digit year, two-digit month and day,
            // an underscore, then the 24-hour hour, minutes and seconds. Two saves within the same
            // second therefore get the same name.
            string fileName = $"screenshot_{DateTime.Now:yyyyMMdd_HHmmss}.jpg";
            await _screenshotService.SaveImageToGallery(imageBytes, fileName);
        }
        // These three lines run whether or not permission was granted, so a refusal still leaves
        // the buttons and the ad visible.
        Btn_Share.IsVisible = true;
        Btn_Voltar.IsVisible = true;
        admob.IsVisible = true;
        if (permissionsGranted)
        {
            await DisplayAlert("Sucesss", sucessMessage, "OK");
            // Shows the ad that the constructor preloaded, and only after the user has dismissed
            // the success alert.
            Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.ShowInterstitial();
        }
    }

    /// <summary>
    /// For years after 2019 this pushes a new menu page on top of the stack. For 2019 and earlier
    /// it pops back to the page below.
    /// </summary>
    private async void Btn_Voltar_Clicked(object sender, EventArgs e)
    {
        if (year > 2019)
        {
            await Navigation.PushAsync(new Menu(year, idioma));
        }
        else
        {
            await Navigation.PopAsync();
        }
    }

    /// <summary>
    /// Returns true only when the final status is Granted. Every other status yields false, whether
    /// it comes from the first check or from the prompt.
    /// </summary>
    private async Task<bool> RequestStoragePermissions()
    {
        // Check if permission to write to storage is already granted
        var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
        if (status != PermissionStatus.Granted)
        {
            // Request permission to write to storage
            status = await Permissions.RequestAsync<Permissions.StorageWrite>();
        }

        // A prompt that the user dismisses or denies counts the same as no permission.
        return status == PermissionStatus.Granted;
    }

    /// <summary>
    /// Sets the sizes, then picks a font family alias for the name and number controls based on the
    /// year. Each alias must be registered elsewhere in the app under exactly this string. The
    /// entry and the label of each pair always get the same family, so the capture matches what was
    /// typed.
    /// </summary>
    private void AjustaFontes()
    {
        // The sizes are set before the switch, so they apply even for a year with no matching
        // case.
        Entry_nro.FontSize = 350;
        Label_nro.FontSize = 350;
        Entry_name.FontSize = 30;
        Label_name.FontSize = 30;
        // Grouping by year: for 2022 to 2024 the choice is "PL2024" or "Liverpoll23", for 2020 to
        // 2021 it is "PL2024" or "Liverpoll18", 2019 always gets "PL2024", 2004, 2000 and 1994 get
        // "PLLion", and 1989 and 1983 get "Liverpool90". Any other year keeps the markup fonts.
        switch (year)
        {
            case 2024:
                // The null check is redundant with == on strings but harmless. Either way, a null
                // font takes the else branch.
                if (font != null && font == "Premiere League")
                {
                    Entry_name.FontFamily = "PL2024";
                    Label_name.FontFamily = "PL2024";
                    Entry_nro.FontFamily = "PL2024";
                    Label_nro.FontFamily = "PL2024";
                }
                else
                {
                    Entry_name.FontFamily = "Liverpoll23";
                    Label_name.FontFamily = "Liverpoll23";
                    Entry_nro.FontFamily = "Liverpoll23";
                    Label_nro.FontFamily = "Liverpoll23";
                }
                break;
            case 2023:
                if (font != null && font == "Premiere League")
                {
                    Entry_name.FontFamily = "PL2024";
                    Label_name.FontFamily = "PL2024";
                    Entry_nro.FontFamily = "PL2024";
                    Label_nro.FontFamily = "PL2024";
                }
                else
                {
                    Entry_name.FontFamily = "Liverpoll23";
                    Label_name.FontFamily = "Liverpoll23";
                    Entry_nro.FontFamily = "Liverpoll23";
                    Label_nro.FontFamily = "Liverpoll23";
                }
                break;
            case 2022:
                if (font != null && font == "Premiere League")
                {
                    Entry_name.FontFamily = "PL2024";
                    Label_name.FontFamily = "PL2024";
                    Entry_nro.FontFamily = "PL2024";
                    Label_nro.FontFamily = "PL2024";
                }
                else
                {
                    Entry_name.FontFamily = "Liverpoll23";
                    Label_name.FontFamily = "Liverpoll23";
                    Entry_nro.FontFamily = "Liverpoll23";
                    Label_nro.FontFamily = "Liverpoll23";
                }
                break;
            case 2021:
                if (font != null && font == "Premiere League")
                {
                    Entry_name.FontFamily = "PL2024";
                    Label_name.FontFamily = "PL2024";
                    Entry_nro.FontFamily = "PL2024";
                    Label_nro.FontFamily = "PL2024";
                }
                else
                {
                    // For 2020 and 2021 the fallback alias differs from the one used for 2022 to
                    // 2024.
                    Entry_name.FontFamily = "Liverpoll18";
                    Label_name.FontFamily = "Liverpoll18";
                    Entry_nro.FontFamily = "Liverpoll18";
                    Label_nro.FontFamily = "Liverpoll18";
                }
                break;
            case 2020:
                if (font != null && font == "Premiere League")
                {
                    Entry_name.FontFamily = "PL2024";
                    Label_name.FontFamily = "PL2024";
                    Entry_nro.FontFamily = "PL2024";
                    Label_nro.FontFamily = "PL2024";
                }
                else
                {
                    Entry_name.FontFamily = "Liverpoll18";
                    Label_name.FontFamily = "Liverpoll18";
                    Entry_nro.FontFamily = "Liverpoll18";
                    Label_nro.FontFamily = "Liverpoll18";
                }
                break;
            // 2019 ignores the font argument and always uses this family.
            case 2019:
                Entry_name.FontFamily = "PL2024";
                Label_name.FontFamily = "PL2024";
                Entry_nro.FontFamily = "PL2024";
                Label_nro.FontFamily = "PL2024";
                break;
            // 2004, 2000 and 1994 set no font option check and share one alias.
            case 2004:
                Entry_name.FontFamily = "PLLion";
                Label_name.FontFamily = "PLLion";
                Entry_nro.FontFamily = "PLLion";
                Label_nro.FontFamily = "PLLion";
                break;
            case 2000:
                Entry_name.FontFamily = "PLLion";
                Label_name.FontFamily = "PLLion";
                Entry_nro.FontFamily = "PLLion";
                Label_nro.FontFamily = "PLLion";
                break;
            case 1994:
                Entry_name.FontFamily = "PLLion";
                Label_name.FontFamily = "PLLion";
                Entry_nro.FontFamily = "PLLion";
                Label_nro.FontFamily = "PLLion";

                break;
            case 1989:
                Entry_name.FontFamily = "Liverpool90";
                Label_name.FontFamily = "Liverpool90";
                Entry_nro.FontFamily = "Liverpool90";
                Label_nro.FontFamily = "Liverpool90";
                break;
            case 1983:
                Entry_name.FontFamily = "Liverpool90";
                Label_name.FontFamily = "Liverpool90";
                Entry_nro.FontFamily = "Liverpool90";
                Label_nro.FontFamily = "Liverpool90";
                break;
        }
    }
    /// <summary>
    /// Sets either a background image or a background color for each year and variant, plus one
    /// text color that is applied to all four name and number controls. The pairings keep the text
    /// readable against the background, for example light text on a dark background.
    /// </summary>
    private void AjustaCores()
    {
        // Two-level switch: the year first, then the variant. A year or variant outside the listed
        // cases changes nothing.
        switch (year)
        {
            case 2024:
                switch (tipoCamisa)
                {
                    case 1:
                        // Some variants set BackgroundImageSource, which names an image resource,
                        // while others set BackgroundColor. "#fff" and "#000" are three-digit hex
                        // shorthand for white and black.
                        this.BackgroundImageSource = "home24.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        // For example, year 2024 with variant 2 gives a background of "#2B2B29"
                        // and white text.
                        this.BackgroundColor = Color.FromArgb("#2B2B29");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 3:
                        this.BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;
            case 2023:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundColor = Color.FromArgb("#8D1C22");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundImageSource = "away23.png";
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");

                        break;
                    case 3:
                        this.BackgroundImageSource = "third23.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                }
                break;
            case 2022:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundImageSource = "home22.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        this.BackgroundColor = Color.FromArgb("#CCE780");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;
            case 2021:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundImageSource = "home21.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundColor = Color.FromArgb("#EFEAE0");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        // Year 2021 with variant 3 is one of the few cases where the text is
                        // neither black nor white: "#D9414E" on a "#DFD365" background.
                        this.BackgroundColor = Color.FromArgb("#DFD365");
                        Entry_name.TextColor = Color.FromArgb("#D9414E");
                        Label_name.TextColor = Color.FromArgb("#D9414E");
                        Entry_nro.TextColor = Color.FromArgb("#D9414E");
                        Label_nro.TextColor = Color.FromArgb("#D9414E");
                        break;
                }
                break;
            case 2020:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundColor = Color.FromArgb("#B3030E");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundImageSource = "third20.png";
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        this.BackgroundImageSource = "away20.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                }
                break;
            case 2019:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundColor = Color.FromArgb("#960001");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        this.BackgroundColor = Color.FromArgb("#000");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                }
                break;
            case 2004:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundColor = Color.FromArgb("#CB130B");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundColor = Color.FromArgb("#EDE11B");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");

                        break;
                    case 3:
                        this.BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;
            case 2000:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundColor = Color.FromArgb("#CE1021");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundColor = Color.FromArgb("#EC850F");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        this.BackgroundColor = Color.FromArgb("#025C26");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                }
                break;
            case 1994:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundImageSource = "home94.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        this.BackgroundColor = Color.FromArgb("#E5C163");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;
            case 1989:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundImageSource = "home89.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundColor = Color.FromArgb("#fff");
                        // Here the text is colored, "#CE1021", on a white background, instead of
                        // the black used by the other white variants.
                        Entry_name.TextColor = Color.FromArgb("#CE1021");
                        Label_name.TextColor = Color.FromArgb("#CE1021");
                        Entry_nro.TextColor = Color.FromArgb("#CE1021");
                        Label_nro.TextColor = Color.FromArgb("#CE1021");
                        break;
                    case 3:
                        this.BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;
            case 1983:
                switch (tipoCamisa)
                {
                    case 1:
                        this.BackgroundColor = Color.FromArgb("#C20A12");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        this.BackgroundColor = Color.FromArgb("#EFD510");
                        Entry_name.TextColor = Color.FromArgb("#C20A12");
                        Label_name.TextColor = Color.FromArgb("#C20A12");
                        Entry_nro.TextColor = Color.FromArgb("#C20A12");
                        Label_nro.TextColor = Color.FromArgb("#C20A12");
                        break;
                    case 3:
                        this.BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// Puts the page into its capture state. The typed values are copied into labels, and every
    /// interactive element (the entries, the three buttons and the ad) is hidden.
    /// </summary>
    private void PreparaPrint()
    {
        Entry_nro.IsVisible = false;
        Entry_name.IsVisible = false;
        Label_name.IsVisible = true;
        Label_nro.IsVisible = true;
        // The labels take whatever the entries hold at this moment. An empty or null entry gives
        // an empty label in the image.
        Label_name.Text = Entry_name.Text;
        Label_nro.Text = Entry_nro.Text;
        admob.IsVisible = false;
        Btn_Save.IsVisible = false;
        Btn_Share.IsVisible = false;
        Btn_Voltar.IsVisible = false;
    }
    /// <summary>
    /// Returns the page to its editing state after a share. It discards what the user typed: the
    /// name returns to the translated default and the number returns to "10".
    /// </summary>
    private void ResetaTela()
    {
        Entry_nro.IsVisible = true;
        Entry_name.IsVisible = true;
        Label_name.IsVisible = false;
        Label_nro.IsVisible = false;
        // This relies on TraduzTela having already set defaultname. Until then the field is null.
        Entry_name.Text = defaultname;
        Entry_nro.Text = "10";
        admob.IsVisible = true;
        Btn_Save.IsVisible = true;
        // The share button stays hidden here and becomes visible again only through the save
        // handler.
        Btn_Share.IsVisible = false;
        Btn_Voltar.IsVisible = true;
    }

    /// <summary>
    /// Moves the number above the name in StackModerno. It first removes all four controls and then
    /// adds them back in the new order, number pair first and name pair second, each entry ahead of
    /// its label.
    /// </summary>
    private void InverterOrdem()
    {
        // Remove does nothing for a control that is not a child, so the adds that follow still
        // produce exactly one copy of each control.
        StackModerno.Children.Remove(Entry_name);
        StackModerno.Children.Remove(Label_name);
        StackModerno.Children.Remove(Entry_nro);
        StackModerno.Children.Remove(Label_nro);
        StackModerno.Children.Add(Entry_nro);
        StackModerno.Children.Add(Label_nro);
        StackModerno.Children.Add(Entry_name);
        StackModerno.Children.Add(Label_name);
    }

    /// <summary>
    /// Sets the button texts, the default name and the success message for the chosen language,
    /// then puts the default name in the entry.
    /// </summary>
    private void TraduzTela()
    {
        // The comparison is exact and case-sensitive, so "en" falls through to the Portuguese
        // texts.
        if (idioma == "EN")
        {
            Btn_Save.Text = "Save";
            Btn_Share.Text = "Share";
            Btn_Voltar.Text = "Back";
            defaultname = "PUT YOUR NAME HERE";
            sucessMessage = "Wallpaper saved to gallery successfully.";
        }
        else if (idioma == "ES")
        {
            Btn_Save.Text = "Guardar";
            Btn_Share.Text = "Compartir";
            Btn_Voltar.Text = "Volver";
            defaultname = "INTRODUZCA SU NOMBRE AQUI";
            sucessMessage = "Fondo de pantalla guardado en la galería con éxito.";
        }
        else
        {
            Btn_Save.Text = "Salvar";
            Btn_Share.Text = "Compartilhar";
            Btn_Voltar.Text = "Voltar";
            defaultname = "DIGITE SEU NOME AQUI";
            sucessMessage = "Fundo de tela salvo na galeria com sucesso.";
        }

        // Writing the default name to the entry here means the page opens with the prompt text
        // already in place, before any share triggers ResetaTela.
        Entry_name.Text = defaultname;
    }
}
