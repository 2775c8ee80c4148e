using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("TelerikTheming\\Styles\\Platform\\ComboBox.xaml")]
public partial class ComboBox : global::Microsoft.Maui.Controls.ResourceDictionary
{
}
