using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
namespace Telerik.Theming.Platform.Styles
{
    /// <summary>
    /// The empty class gets its styles from the XAML file named here, which the compile option
    /// turns into code at build time.
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\DataGrid.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
    {
    }
}
