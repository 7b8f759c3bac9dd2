namespace __XamlGeneratedCode__
{
    /// <summary>
    /// Represents the Resources/Styles/Styles.xaml part of the code
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public partial class __Type9A8735FB1A3C5B3F: global::Microsoft.Maui.Controls.ResourceDictionary
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="__Type9A8735FB1A3C5B3F"/> class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        public __Type9A8735FB1A3C5B3F()
        {
            // Fills this dictionary with the entries declared in Resources/Styles/Styles.xaml;
            // without this call the dictionary stays empty and any lookup of those shared styles
            // finds nothing.
            this.InitializeComponent();
        }
    }
}
