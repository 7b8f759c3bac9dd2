/*
 * Application root that loads its XAML-defined resources and gives each created window a new
 * AppShell as its root page.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace BRI_Calculator
{
    public partial class App : Application
    {
        public App()
        {
            this.InitializeComponent();
        }
        protected override Window CreateWindow(IActivationState? activationState)
        {
            return new Window(new AppShell());
        }
    }
}
