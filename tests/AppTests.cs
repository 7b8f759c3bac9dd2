/*
 * Drives the calculator end to end. Each test gets a freshly launched app under Dutch culture. It
 * types into named entries and the picker, taps views by name or buttons by text, and reads back
 * ResultLabel or the screen text. Calculate fills the four entries in order, sets the sex only
 * when one is given, taps Bereken and returns the result text, so the assertions compare whole or
 * partial Dutch strings. The drawer and menu tests check visibility, TranslationX and Opacity
 * after each tap, and check that back returns the same MainPage instance.
 */
using System;
using System.Globalization;
using Android.App;
using BRI_Calculator.Pages;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Xunit;

namespace BRI_Calculator.Tests
{
    // Each test starts the app through the stand-in launcher, as `dotnet run --project src` does.
    public class AppTests
    {
        readonly MauiAppCompatActivity app;

        public AppTests()
        {
            // Under Dutch culture numbers print with a decimal comma, as in the expected 3,79 and
            // 23,15. It is set before launch so the app runs under it from the start.
            CultureInfo.CurrentCulture = new CultureInfo("nl-NL");
            app = Launcher.Launch();
        }

        string Calculate(string height, string weight, string waist, string age, string? sex)
        {
            app.Do("HeightEntry=" + height);
            app.Do("WeightEntry=" + weight);
            app.Do("WaistEntry=" + waist);
            app.Do("AgeEntry=" + age);
            // A null sex leaves the picker unselected, which is one of the invalid-input cases
            // below.
            if (sex != null)
                app.Do("GenderPicker=" + sex);
            // There is no equals sign, so Do looks for a view named Bereken or a button whose text
            // is Bereken.
            app.Do("tap Bereken");
            // Do runs the tap and all work it posts before returning, so the label already holds
            // the result here.
            return app.Page.FindByName<Label>("ResultLabel").Text;
        }

        [Fact]
        public void StartShowsMainPageInsideAppShell()
        {
            Assert.IsType<AppShell>(app.Window.Page);
            Assert.IsType<MainPage>(app.Page);
            Assert.Contains("HeightEntry: Lengte (cm)\n", app.Screen());
        }

        [Fact]
        public void CalculateWritesBriAndBmiWithTheirCategories()
        {
            // The BMI part is 75 / 1,80² = 75 / 3,24 = 23,148, shown with two decimals as 23,15.
            Assert.Equal("Uw lichaamsanalyse:\n\nUw Body Roundness Index (BRI) is 3,79 (Slank tot gemiddeld)\n\nUw Body Mass Index (BMI) is 23,15 (Normaal gewicht)",
                Calculate("180", "75", "94", "40", "Man"));
        }

        [Theory]
        [InlineData("Man", "29", "91", "(Zeer slank - jongere mannen)")]
        [InlineData("Vrouw", "29", "91", "(Slank tot gemiddeld)")]
        [InlineData("Vrouw", "30", "91", "(Zeer slank)")]
        [InlineData("Man", "29", "93", "(Slank tot gemiddeld)")]
        [InlineData("Man", "30", "93", "(Zeer slank)")]
        [InlineData("Vrouw", "49", "93", "(Slank tot gemiddeld)")]
        [InlineData("Vrouw", "50", "93", "(Zeer slank)")]
        [InlineData("Man", "49", "95", "(Slank tot gemiddeld)")]
        [InlineData("Man", "50", "95", "(Zeer slank)")]
        public void EachSexAndAgeBandPicksItsOwnBriTable(string sex, string age, string waist, string category)
        {
            // Rows come in pairs either side of ages 30 and 50 for each sex. At the same waist, 29
            // versus 30 or 49 versus 50 changes the category, which shows a different table taking
            // over at each of those ages. The leading space and the trailing newline match the BRI
            // line only, because the BMI line ends the text.
            Assert.Contains($" {category}\n", Calculate("180", "75", waist, age, sex));
        }

        [Theory]
        [InlineData("74", "(BMI) is 18,50 (Normaal gewicht)")]
        [InlineData("100", "(BMI) is 25,00 (Overgewicht)")]
        [InlineData("120", "(BMI) is 30,00 (Obesitas)")]
        public void BmiBoundsBelongToTheHigherCategory(string weight, string bmi)
        {
            // With height 200 the divisor is 2² = 4, so weights 74, 100 and 120 give exactly 18,5,
            // 25 and 30. Each of these bounds must land in the higher category.
            Assert.EndsWith(bmi, Calculate("200", weight, "94", "40", "Vrouw"));
        }

        [Theory]
        [InlineData("", "75", "94", "40", "Man")]
        [InlineData("180", "0", "94", "40", "Man")]
        [InlineData("180", "75", "-94", "40", "Man")]
        [InlineData("180", "75", "94", "veertig", "Man")]
        [InlineData("180", "75", "94", "40", null)]
        public void MissingOrInvalidValueAsksForValidValues(string height, string weight, string waist, string age, string? sex)
        {
            // Each row breaks exactly one input: an empty height, a zero weight, a negative waist,
            // a non-numeric age or no sex.
            Assert.StartsWith("Voer alstublieft geldige waarden in", Calculate(height, weight, waist, age, sex));
        }

        [Fact]
        public void WaistTooLargeForHeightIsRejected()
        {
            // All values here are positive numbers, yet a waist of 320 against a height of 100
            // gets its own message rather than the generic one.
            Assert.StartsWith("Lengte en buikverhouding is ongeldig", Calculate("100", "75", "320", "40", "Man"));
        }

        [Theory]
        [InlineData("tap CloseMark")]
        [InlineData("tap Sluiten")]
        [InlineData("tap Overlay")]
        public void HamburgerOpensTheDrawerAndEachWayClosesIt(string close)
        {
            // The views are looked up once before opening the drawer, so the same instances are
            // checked while open and after closing.
            var menu = app.Page.FindByName<View>("HamburgerMenu");
            var overlay = app.Page.FindByName<View>("Overlay");
            var button = app.Page.FindByName<View>("HamburgerButton");
            app.Do("tap HamburgerButton");
            Assert.True(menu.IsVisible && overlay.IsVisible && !button.IsVisible);
            // The open drawer rests at TranslationX 0 with the overlay fully opaque. When closed
            // it sits at -280 with opacity 0. Both are compared to six decimal places.
            Assert.Equal(0, menu.TranslationX, 6);
            Assert.Equal(1, overlay.Opacity, 6);
            // CloseMark and Overlay are matched by name and fire their tap gesture. Sluiten is
            // matched as a button by its text.
            app.Do(close);
            Assert.True(!menu.IsVisible && !overlay.IsVisible && button.IsVisible);
            Assert.Equal(-280, menu.TranslationX, 6);
            Assert.Equal(0, overlay.Opacity, 6);
        }

        [Theory]
        [InlineData("Over BRI", typeof(OverBRIPage), "Over BRI")]
        [InlineData("Over BMI", typeof(OverBMIPage), "Over BMI")]
        [InlineData("Info", typeof(InfoPage), "Over BRI-Calculator")]
        public void MenuItemClosesTheDrawerAndShowsItsPage(string item, Type page, string title)
        {
            // The main page is kept so it can be checked after navigating away, and so back can be
            // shown to return this very instance.
            var main = app.Page;
            app.Do("tap HamburgerButton");
            app.Do("tap " + item);
            Assert.IsType(page, app.Page);
            // InfoPage's title differs from its menu text, so the expected title is passed
            // separately.
            Assert.StartsWith(title + "\n", app.Screen());
            Assert.False(main.FindByName<View>("HamburgerMenu").IsVisible);
            app.Do("back");
            Assert.Same(main, app.Page);
        }
    }
}
