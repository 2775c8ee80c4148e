namespace Telerik.Theming.Platform.Styles {
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Sliders.xaml")]
    public partial class Sliders : global::Microsoft.Maui.Controls.ResourceDictionary {
        private sealed partial class SlidersScope {
            public SlidersScope() {
            }
        }
    }
}
