namespace CamisaLiverpool;

public class App : Application
{
    public App()
    {
        // The pages push with Navigation.PushAsync, which needs a NavigationPage around them.
        MainPage = new NavigationPage(new MainPage());
    }
}
