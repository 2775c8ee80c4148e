namespace Telerik.Theming.Platform.Styles;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Chat;

[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath(@"TelerikTheming\Styles\Platform\Chat.xaml")]
public partial class Chat : ResourceDictionary
{
}
