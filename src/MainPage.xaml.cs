/*
 * Reads five inputs, rejects them unless all are valid, then computes a Body Roundness Index and a
 * BMI and writes both, with category labels, into ResultLabel. The BRI category depends on gender
 * and one of three age bands. The rest of the page runs a slide-in drawer, and every way of
 * closing it, including the menu's navigation items, goes through CloseDrawerAsync.
 */
using BRI_Calculator.Pages;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;
using System.Threading.Tasks;
namespace BRI_Calculator
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            this.InitializeComponent();
        }
        private void OnCalculateBriClicked(object sender, EventArgs e)
        {
            // Each numeric field must parse and be strictly positive, and TryParse reads the text
            // in the current culture, so the decimal separator follows device settings.
            bool heightValid = double.TryParse(HeightEntry.Text, out double heightCm) && heightCm > 0;
            bool weightValid = double.TryParse(WeightEntry.Text, out double weightKg) && weightKg > 0;
            bool waistValid = double.TryParse(WaistEntry.Text, out double waistCm) && waistCm > 0;
            bool ageValid = int.TryParse(AgeEntry.Text, out int age) && age > 0;
            // The as-cast yields null when nothing is picked or the item is not a string, and both
            // cases fail the check below.
            string gender = GenderPicker.SelectedItem as string;
            if (!heightValid || !weightValid || !waistValid || !ageValid || string.IsNullOrEmpty(gender))
            {
                ResultLabel.Text = "Voer alstublieft geldige waarden in voor lengte, gewicht, buikomvang, leeftijd en geslacht.";
                return;
            }
            // Waist circumference divided by 2π is the radius of a circle with that circumference,
            // and it is compared with half the height.
            double heightM = heightCm / 100.0;
            double waistRadiusM = (waistCm / 100.0) / (2 * Math.PI);
            double halfHeightM = 0.5 * heightM;
            double ratioSquared = Math.Pow(waistRadiusM / halfHeightM, 2);
            // A squared ratio of 1 or more means the waist is at least π times the height, and
            // Math.Sqrt of a negative argument would return NaN.
            if (ratioSquared >= 1)
            {
                ResultLabel.Text = "Lengte en buikverhouding is ongeldig voor BRI-berekening.";
                return;
            }
            // Example: at 180 cm height and a 90 cm waist, the radius is 0.1432 m, the ratio
            // 0.1592 and its square 0.0253, so the root is 0.9873 and BRI ≈ 364.2 − 360.84 = 3.36.
            double bri = 364.2 - 365.5 * Math.Sqrt(1 - ratioSquared);
            double bmi = weightKg / (heightM * heightM);
            // Every band test is a strict less-than, so a boundary value lands in the higher band;
            // 75 kg at 1.80 m gives 23.15, normal weight.
            string bmiCategory = bmi < 18.5 ? "(Ondergewicht)" : bmi < 25 ? "(Normaal gewicht)" : bmi < 30 ? "(Overgewicht)" : "(Obesitas)";
            string briCategory;
            // The gender check needs the exact picker string, and the age bands are under 30,
            // 30–49 and 50 or over, each with its own thresholds.
            if (gender == "Man")
            {
                if (age < 30)
                {
                    briCategory = bri < 3.5 ? "(Zeer slank - jongere mannen)" : bri < 4.6 ? "(Slank tot gemiddeld)" : bri < 5.6 ? "(Gemiddeld)" : bri < 7.0 ? "(Bovengemiddeld)" : "(Hoge lichaamsrondheid)";
                }
                else if (age < 50)
                {
                    briCategory = bri < 3.7 ? "(Zeer slank)" : bri < 4.7 ? "(Slank tot gemiddeld)" : bri < 5.7 ? "(Gemiddeld)" : bri < 7.1 ? "(Bovengemiddeld)" : "(Hoge lichaamsrondheid)";
                }
                else
                {
                    briCategory = bri < 3.9 ? "(Zeer slank)" : bri < 4.9 ? "(Slank tot gemiddeld)" : bri < 5.9 ? "(Gemiddeld)" : bri < 7.2 ? "(Bovengemiddeld)" : "(Hoge lichaamsrondheid)";
                }
            }
            else if (gender == "Vrouw")
            {
                if (age < 30)
                {
                    briCategory = bri < 3.3 ? "(Zeer slank - jongere vrouwen)" : bri < 4.4 ? "(Slank tot gemiddeld)" : bri < 5.4 ? "(Gemiddeld)" : bri < 6.9 ? "(Bovengemiddeld)" : "(Hoge lichaamsrondheid)";
                }
                else if (age < 50)
                {
                    briCategory = bri < 3.5 ? "(Zeer slank)" : bri < 4.5 ? "(Slank tot gemiddeld)" : bri < 5.5 ? "(Gemiddeld)" : bri < 7.0 ? "(Bovengemiddeld)" : "(Hoge lichaamsrondheid)";
                }
                else
                {
                    briCategory = bri < 3.7 ? "(Zeer slank)" : bri < 4.7 ? "(Slank tot gemiddeld)" : bri < 5.7 ? "(Gemiddeld)" : bri < 7.1 ? "(Bovengemiddeld)" : "(Hoge lichaamsrondheid)";
                }
            }
            else
            {
                // Any other selected string still shows the BRI, but without a band.
                briCategory = "(Onbekend geslacht – interpretatie niet beschikbaar)";
            }
            ResultLabel.Text = $"Uw lichaamsanalyse:\n" +
                              $"\n" +
                              $"Uw Body Roundness Index (BRI) is {bri:F2} {briCategory}\n" +
                              $"\n" +
                              $"Uw Body Mass Index (BMI) is {bmi:F2} {bmiCategory}";
        }
        private async void OnHamburgerClicked(object sender, EventArgs e)
        {
            // The drawer and overlay must become visible before they animate, or the fade and
            // slide would run unseen.
            HamburgerMenu.IsVisible = true;
            Overlay.IsVisible = true;
            HamburgerButton.IsVisible = false;
            await Task.WhenAll(Overlay.FadeTo(1, 250), HamburgerMenu.TranslateTo(0, 0, 250, Easing.SinOut));
        }
        private async Task CloseDrawerAsync()
        {
            // The drawer animates out before it is hidden so the slide stays visible, and it moves
            // 280 units to the left.
            await Task.WhenAll(Overlay.FadeTo(0, 250), HamburgerMenu.TranslateTo(-280, 0, 250, Easing.SinIn));
            HamburgerMenu.IsVisible = false;
            Overlay.IsVisible = false;
            HamburgerButton.IsVisible = true;
        }
        private async void OnCloseMenuTapped(object sender, EventArgs e)
        {
            await CloseDrawerAsync();
        }
        private async void OnCloseMenuClicked(object sender, EventArgs e)
        {
            await CloseDrawerAsync();
        }
        private async void OnOverlayTapped(object sender, EventArgs e)
        {
            await CloseDrawerAsync();
        }
        private async void OnOverBRIClicked(object sender, EventArgs e)
        {
            // The drawer closes first so that it is already hidden when the user returns from the
            // pushed page.
            await CloseDrawerAsync();
            await Navigation.PushAsync(new OverBRIPage());
        }
        private async void OnOverBMIClicked(object sender, EventArgs e)
        {
            await CloseDrawerAsync();
            await Navigation.PushAsync(new OverBMIPage());
        }
        private async void OnInfoClicked(object sender, EventArgs e)
        {
            await CloseDrawerAsync();
            await Navigation.PushAsync(new InfoPage());
        }
    }
}
