using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Converters;
namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\Chat.xaml")]
    public partial class Chat : Microsoft.Maui.Controls.ResourceDictionary
    {
    }
}
