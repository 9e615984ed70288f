using System.Globalization;

namespace CamisaLiverpool;

public partial class MainPage : ContentPage
{

    private string idioma;

    public MainPage()
    {
        InitializeComponent();
        // The device's language, "EN" or "ES"; any other code gets the Portuguese texts on every page.
        idioma = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpperInvariant();
        MontaTela();
    }

    private void MontaTela()
    {
        if (idioma == "EN")
        {
            btnClassicos.Text = "Classics";
        }
        else if (idioma == "ES")
        {
            btnClassicos.Text = "Clásicos";
        }
        else
        {
            btnClassicos.Text = "Clássicos";
        }
    }

    // Each season opens its Menu with the season's first year, the value Menu and Camisa switch on.
    private async void btn2024_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Menu(2024, idioma));
    }

    private async void btn2023_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Menu(2023, idioma));
    }

    private async void btn2022_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Menu(2022, idioma));
    }

    private async void btn2021_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Menu(2021, idioma));
    }

    private async void btn2020_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Menu(2020, idioma));
    }

    private async void btnClassicos_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Classicos(idioma));
    }
}
