using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

#nullable disable
namespace Telerik.Theming.Platform.Styles
{
    /// <summary>
    /// Toolbar.xaml
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
    public partial class Toolbar : ResourceDictionary
    {
        private sealed partial class ToolbarResources
        {
        }
    }
}
