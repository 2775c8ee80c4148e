#pragma warning disable

namespace Telerik.Theming.Platform.Styles;

#pragma warning disable
[global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\AIPrompt.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class AIPrompt : global::Microsoft.Maui.Controls.ResourceDictionary {}
