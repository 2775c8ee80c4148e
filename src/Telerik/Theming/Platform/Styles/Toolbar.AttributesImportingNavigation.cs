using Telerik.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls.Navigation;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Notifications;
using Telerik.Maui;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
    public partial class Toolbar : ResourceDictionary
    {
    }
}
