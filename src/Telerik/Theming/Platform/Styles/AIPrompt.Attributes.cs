using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Platform.Styles;

[XamlFilePath("TelerikTheming\\Styles\\Platform\\AIPrompt.xaml")]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AIPrompt : ResourceDictionary
{
}
