/*
 * Defines a MAUI resource dictionary whose entries come from an XAML file, compiled ahead of time,
 * that is loaded when an instance is constructed.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.PlatformConfiguration;
namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute(@"TelerikTheming\Styles\Platform\NumericInput.xaml")]
    public partial class NumericInput : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        
        public NumericInput()
        {
            // Fills this dictionary with the resources declared in the XAML; without this call the
            // dictionary stays empty.
            this.InitializeComponent();
        }
    }
}
