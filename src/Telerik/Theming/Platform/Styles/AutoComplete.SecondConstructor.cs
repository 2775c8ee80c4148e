/*
 * Declares a MAUI resource dictionary whose entries come from compiled XAML, loaded when an
 * instance is constructed.
 */
namespace Telerik.Theming.Platform.Styles
{
    
    
    /// <summary>
    /// AutoComplete
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\AutoComplete.xaml")]
    public partial class AutoComplete : global::Microsoft.Maui.Controls.ResourceDictionary
    {
                
        public AutoComplete()
        {
            // Loads the entries declared in the XAML file named by the class attribute, so the
            // dictionary holds them once construction finishes.
            this.InitializeComponent();
        }
    }
}
