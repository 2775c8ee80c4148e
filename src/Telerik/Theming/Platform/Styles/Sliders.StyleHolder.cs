/*
 * Ties this partial ResourceDictionary to its compiled XAML file and nests a private sealed holder
 * class whose constructor does nothing.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\Sliders.xaml")]
    public partial class Sliders : ResourceDictionary
    {
        private sealed partial class StyleHolder
        {
            public StyleHolder()
            {
            }
        }
    }
}
