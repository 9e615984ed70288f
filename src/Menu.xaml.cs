/*
 * Kit-choice page for one year and language: the constructor stores both, labels and colours the
 * three kit buttons, and sets up the font picker. Each kit button pushes a Camisa page with the
 * year, the language, a kit number and the current font. The font field is shared state: it starts
 * at a default and the picker handler overwrites it, so a push uses whatever was selected last.
 * The back button navigates differently for years after 2019 than for earlier years.
 */
using Microsoft.Maui.Controls;
using System;

namespace CamisaLiverpool
{
    public partial class Menu : ContentPage
    {
        /// <summary>
        /// Year passed in by the caller; it selects the button colours, whether the font picker
        /// shows and how the back button navigates.
        /// </summary>
        int year;
        /// <summary>
        /// Language code; "EN" and "ES" get their own labels, and every other value falls to the
        /// default label set.
        /// </summary>
        string language;
        /// <summary>
        /// Font name forwarded to each Camisa page; after construction only the picker handler
        /// changes it.
        /// </summary>
        string font;
        public Menu(int ano, string idioma)
        {
            // InitializeComponent must run first so the XAML-declared buttons and picker exist
            // before MontaTela and the picker code touch them.
            InitializeComponent();
            year = ano;
            language = idioma;
            // MontaTela reads year and language, so both are assigned before this call.
            MontaTela();
            // Default font; for years up to 2019 the picker is hidden, so this value reaches every
            // Camisa page unchanged.
            font = "Champions League";
            // Only years after 2019 offer a font choice, and the picker starts at its first item.
            if (year > 2019)
            {
                PickerFont.IsVisible = true;
                PickerFont.SelectedIndex = 0;
            }
            else
            {
                PickerFont.IsVisible = false;
            }
        }
        /// <summary>
        /// Sets the button texts from the language, then restyles the away and third buttons for
        /// the year; the home button keeps its XAML look in every case.
        /// </summary>
        private void MontaTela()
        {
            // The comparisons are exact and case-sensitive, so "en" gets the default labels.
            if (language == "EN")
            {
                btnHome.Text = "Home";
                btnAway.Text = "Away";
                btnThird.Text = "Third";
                BotaoVoltar.Text = "Back";
            }
            else if (language == "ES")
            {
                btnHome.Text = "Local";
                btnAway.Text = "Visitante";
                btnThird.Text = "Tercera";
                BotaoVoltar.Text = "Volver";
            }
            else
            {
                btnHome.Text = "Tradicional";
                btnAway.Text = "Visitante";
                btnThird.Text = "Terceira";
                BotaoVoltar.Text = "Voltar";
            }
            // Only the listed years restyle the buttons; any other year, such as 2018, reaches
            // default and keeps the XAML colours. Each case sets the background, border and text
            // colour of both the away and the third button.
            switch (year)
            {
                case 2024:
                    btnAway.BackgroundColor = Color.FromArgb("#2B2B29");
                    // Short forms such as #fff and six-digit forms are mixed here; Color.FromArgb
                    // parses both.
                    btnAway.BorderColor = Color.FromArgb("#fff");
                    btnAway.TextColor = Color.FromArgb("#fff");
                    btnThird.BackgroundColor = Color.FromArgb("#fff");
                    btnThird.BorderColor = Color.FromArgb("#000");
                    btnThird.TextColor = Color.FromArgb("#000");
                    break;
                case 2023:
                    btnAway.BackgroundColor = Color.FromArgb("#fff");
                    btnAway.BorderColor = Color.FromArgb("#22935D");
                    btnAway.TextColor = Color.FromArgb("#000000");
                    btnThird.BackgroundColor = Color.FromArgb("#463677");
                    btnThird.BorderColor = Color.FromArgb("#fff");
                    btnThird.TextColor = Color.FromArgb("#fff");
                break;
                case 2022:
                    btnAway.BackgroundColor = Color.FromArgb("#fff");
                    btnAway.BorderColor = Color.FromArgb("#000");
                    btnAway.TextColor = Color.FromArgb("#000");
                    btnThird.BackgroundColor = Color.FromArgb("#17383F");
                    btnThird.BorderColor = Color.FromArgb("#fff");
                    btnThird.TextColor = Color.FromArgb("#fff");
                    break;
                case 2021:
                    btnAway.BackgroundColor = Color.FromArgb("#EFEAE0");
                    btnAway.BorderColor = Color.FromArgb("#000");
                    btnAway.TextColor = Color.FromArgb("#000");
                    btnThird.BackgroundColor = Color.FromArgb("#DFD365");
                    btnThird.BorderColor = Color.FromArgb("#D9414E");
                    btnThird.TextColor = Color.FromArgb("#D9414E");
                    break;
                case 2020:
                    btnAway.BackgroundColor = Color.FromArgb("#fff");
                    btnAway.BorderColor = Color.FromArgb("#000");
                    btnAway.TextColor = Color.FromArgb("#000");
                    btnThird.BackgroundColor = Color.FromArgb("#000");
                    btnThird.BorderColor = Color.FromArgb("#fff");
                    btnThird.TextColor = Color.FromArgb("#fff");
                    break;
                case 2019:
                    btnAway.BackgroundColor = Color.FromArgb("#fff");
                    btnAway.BorderColor = Color.FromArgb("#000");
                    btnAway.TextColor = Color.FromArgb("#000");
                    btnThird.BackgroundColor = Color.FromArgb("#151C24");
                    btnThird.BorderColor = Color.FromArgb("#fff");
                    btnThird.TextColor = Color.FromArgb("#fff");
                    break;
                case 2004:
                    btnAway.BackgroundColor = Color.FromArgb("#EDE11B");
                    btnAway.BorderColor = Color.FromArgb("#000");
                    btnAway.TextColor = Color.FromArgb("#000");
                    btnThird.BackgroundColor = Color.FromArgb("#fff");
                    btnThird.BorderColor = Color.FromArgb("#000");
                    btnThird.TextColor = Color.FromArgb("#000");
                    break;
                case 2000:
                    btnAway.BackgroundColor = Color.FromArgb("#EC850F");
                    btnAway.BorderColor = Color.FromArgb("#000");
                    btnAway.TextColor = Color.FromArgb("#000");
                    btnThird.BackgroundColor = Color.FromArgb("#025C26");
                    btnThird.BorderColor = Color.FromArgb("#fff");
                    btnThird.TextColor = Color.FromArgb("#fff");
                    break;
                case 1994:
                    btnAway.BackgroundColor = Color.FromArgb("#fff");
                    btnAway.BorderColor = Color.FromArgb("#000");
                    btnAway.TextColor = Color.FromArgb("#000");
                    btnThird.BackgroundColor = Color.FromArgb("#E5C163");
                    btnThird.BorderColor = Color.FromArgb("#000");
                    btnThird.TextColor = Color.FromArgb("#000");
                    break;
                case 1989:
                    btnAway.BackgroundColor = Color.FromArgb("#fff");
                    btnAway.BorderColor = Color.FromArgb("#CE1021");
                    btnAway.TextColor = Color.FromArgb("#CE1021");
                    btnThird.BackgroundColor = Color.FromArgb("#fff");
                    btnThird.BorderColor = Color.FromArgb("#000");
                    btnThird.TextColor = Color.FromArgb("#000");
                    break;
                case 1983:
                    btnAway.BackgroundColor = Color.FromArgb("#EFD510");
                    btnAway.BorderColor = Color.FromArgb("#C20A12");
                    btnAway.TextColor = Color.FromArgb("#C20A12");
                    btnThird.BackgroundColor = Color.FromArgb("#fff");
                    btnThird.BorderColor = Color.FromArgb("#000");
                    btnThird.TextColor = Color.FromArgb("#000");
                    break;
                default:break;
            }

        }

        /// <summary>
        /// Passes kit number 1; the away and third handlers are the same except that they pass 2
        /// and 3. font is read at click time, so a picker change made before the click is included.
        /// </summary>
        private async void btnHome_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Camisa(year, language, 1, font));
        }

        private async void btnAway_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Camisa(year, language, 2, font));
        }

        private async void btnThird_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Camisa(year, language, 3, font));
        }

        /// <summary>
        /// For years after 2019 a new MainPage is pushed onto the stack instead of popping; for
        /// earlier years this page pops back to whatever pushed it.
        /// </summary>
        private async void BotaoVoltar_Clicked(object sender, EventArgs e)
        {
            if (year > 2019)
            {
                await Navigation.PushAsync(new MainPage());
            }
            else
            {
                await Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Copies the selected item's text into font, which the next kit-button push forwards.
        /// </summary>
        private void PickerFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            font = PickerFont.SelectedItem.ToString();
        }
    }
}
