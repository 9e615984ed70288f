/*
 * A MAUI page listing classic years. It takes a language code that sets the back button's label
 * and is passed to each Menu page it opens. Each year button requests an interstitial ad load
 * (only the first tap on this page instance does so), pushes a Menu page for that year, then shows
 * the interstitial.
 */
using Microsoft.Maui.Devices;
using Plugin.MauiMTAdmob;
using System;

namespace CamisaLiverpool;

public partial class Classicos : ContentPage
{

    /// <summary>
    /// Becomes true on the first year tap and is never reset, so only that tap requests a load.
    /// </summary>
    private bool anuncioCarregado = false;

    /// <summary>
    /// Only "EN" and "ES" are matched exactly. Any other value, null included, gets Portuguese
    /// text.
    /// </summary>
    private string idioma;

    public Classicos(string language)
    {
        InitializeComponent();
        idioma = language;
        // Must follow InitializeComponent and the idioma assignment, since MontaTela writes to
        // BotaoVoltar based on idioma.
        MontaTela();
    }

    private void MontaTela()
    {

        if (idioma == "EN")
        {
            BotaoVoltar.Text = "Back";
        }
        else if (idioma == "ES")
        {
            BotaoVoltar.Text = "Volver";
        }
        else
        {
            BotaoVoltar.Text = "Voltar";
        }
    }

    private void CarregaAnuncio()
    {

        if (!anuncioCarregado)
        {

            CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
            anuncioCarregado = true;

        }

    }

    private async void BotaoVoltar_Clicked(object sender, EventArgs e)
    {
            await Navigation.PopAsync();
    }

    private async void btn2019_Clicked(object sender, EventArgs e)
    {


        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2019, idioma));
        // This runs only after PushAsync completes, so the ad appears over the new Menu page.
        CrossMauiMTAdmob.Current.ShowInterstitial();



    }


    private async void btn2004_Clicked(object sender, EventArgs e)
    {


        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2004, idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();



    }

    private async void btn1989_Clicked(object sender, EventArgs e)
    {



        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(1989, idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();



    }




    private async void btn1983_Clicked(object sender, EventArgs e)
    {



        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(1983, idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();



    }

    private async void btn1994_Clicked(object sender, EventArgs e)
    {



        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(1994, idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();



    }

    private async void btn2000_Clicked(object sender, EventArgs e)
    {



        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2000, idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();



    }

}
