/*
 * Shell subclass whose constructor only loads its paired XAML markup.
 */
using Microsoft.Maui.Controls;
namespace BRI_Calculator
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            this.InitializeComponent();
        }
    }
}
