/*
 * A MAUI content page whose controls are built from its XAML markup by InitializeComponent.
 */
using Microsoft.Maui.Controls;

namespace BRI_Calculator.Pages
{
    public partial class OverBMIPage : ContentPage
    {
        public OverBMIPage()
        {
            InitializeComponent();
        }
    }
}
