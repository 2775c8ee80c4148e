/*
 * Builds a resource dictionary whose entries come from the XAML file named in its attribute, so
 * creating an instance is all a caller needs to do to get the styles.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Controls.PlatformConfiguration.TizenSpecific;
namespace Telerik.Theming.Platform.Styles
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.Xaml.XamlG", "10.0.30.2")]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\DataGrid.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public DataGrid()
        {
            // LoadFromXaml reads the XAML tied to this type and adds its resources to this
            // instance; without this call the dictionary stays empty.
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::Telerik.Theming.Platform.Styles.DataGrid));
        }
    }
}
