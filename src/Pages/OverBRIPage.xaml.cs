/*
 * Code-behind for an information page whose whole layout comes from its XAML.
 */
using Microsoft.Maui.Controls;

namespace BRI_Calculator.Pages
{
    public partial class OverBRIPage : ContentPage
    {
        public OverBRIPage()
        {
            InitializeComponent();
        }
    }
}
