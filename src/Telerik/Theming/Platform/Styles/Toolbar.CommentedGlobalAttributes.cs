using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Platform.Styles {
    /// <summary>
    /// Interaction logic for Toolbar.xaml
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Toolbar : global::Microsoft.Maui.Controls.ResourceDictionary {
    }
}
