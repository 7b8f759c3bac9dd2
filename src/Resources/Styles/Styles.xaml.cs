using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace BRI_Calculator.Resources.Styles
{
    /// <summary>
    /// Represents the Resources/Styles/Styles.xaml part of the code
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Styles : ResourceDictionary
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Styles"/> class.
        /// </summary>
        public Styles()
        {
            // Fills this dictionary with the entries declared in Resources/Styles/Styles.xaml;
            // without this call the dictionary stays empty and any lookup of those shared styles
            // finds nothing.
            this.InitializeComponent();
        }
    }
}
