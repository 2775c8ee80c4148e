using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;


namespace Telerik.Theming.Platform.Styles {
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Toolbar : global::Microsoft.Maui.Controls.ResourceDictionary {
    }
}
