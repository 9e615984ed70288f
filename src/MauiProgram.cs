/*
 * Builds the MAUI app with App as its application, eight fonts that pages name by family, and the
 * screenshot service.
 */
namespace CamisaLiverpool;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .ConfigureFonts(fonts =>
            {
                // Android resolves a FontFamily only by the exact name it is added under here.
                fonts.AddFont("RCM2001.ttf", "RCM2001");
                fonts.AddFont("RCM2022.ttf", "RCM2022");
                fonts.AddFont("City2024.ttf", "City2024");
                fonts.AddFont("PL2024.ttf", "PL2024");
                fonts.AddFont("Liverpoll23.ttf", "Liverpoll23");
                fonts.AddFont("Liverpoll18.ttf", "Liverpoll18");
                fonts.AddFont("PLLion.ttf", "PLLion");
                fonts.AddFont("Liverpool90.ttf", "Liverpool90");
            });
        // One shared instance serves every resolve; the gallery test fetches it from
        // MauiApplication.Current.Services.
        builder.Services.AddSingleton<IScreenshotService, ScreenshotService>();
        return builder.Build();
    }
}
