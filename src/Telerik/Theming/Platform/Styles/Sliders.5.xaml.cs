using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [Microsoft.Maui.Controls.Xaml.XamlCompilation(XamlCompilationOptions.Compile)]
    [Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Sliders.xaml")]
    public partial class Sliders : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class km
        {
        }
    }
}
