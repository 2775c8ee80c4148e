/*
 * Declares a XAML-compiled resource dictionary partial class that holds a private sealed nested
 * class.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
    public partial class Toolbar : ResourceDictionary
    {
        private sealed partial class lp
        {
            /// <summary>
            /// The body is empty, so construction does no work.
            /// </summary>
            public lp()
            {
            }
        }
    }
}
