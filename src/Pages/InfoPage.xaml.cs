/*
 * Content page whose constructor only loads its paired XAML layout.
 */
using Microsoft.Maui.Controls;
namespace BRI_Calculator.Pages
{
    public partial class InfoPage : ContentPage
    {
        public InfoPage()
        {
            this.InitializeComponent();
        }
    }
}
