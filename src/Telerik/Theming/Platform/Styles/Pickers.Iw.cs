using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\Pickers.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Pickers : ResourceDictionary
    {
        private sealed partial class iw
        {
        }
    }
}
