namespace CamisaLiverpool;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>();
        builder.Services.AddSingleton<IScreenshotService, ScreenshotService>();
        return builder.Build();
    }
}
