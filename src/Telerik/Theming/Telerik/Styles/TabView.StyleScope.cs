/*
 * Declares a XAML-compiled ResourceDictionary partial class tied to a XAML file path, nesting a
 * private sealed partial scope class.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile), XamlFilePath("TelerikTheming\\Styles\\Telerik\\TabView.xaml")]
    public partial class TabView : ResourceDictionary
    {
        private sealed partial class StyleScope
        {
            /// <summary>
            /// Takes no arguments and runs no code of its own.
            /// </summary>
            public StyleScope()
            {
            }
        }
    }
}
