using System.Runtime;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui;
using Telerik.Maui.Controls;
using Style = Microsoft.Maui.Controls.Style;

namespace Telerik.Theming.Platform.Styles;

[XamlCompilation(XamlCompilationOptions.Compile), XamlFilePath("TelerikTheming\\Styles\\Platform\\Chat.xaml")]
public partial class Chat : ResourceDictionary
{

}
