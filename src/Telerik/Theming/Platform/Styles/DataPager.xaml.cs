/*
 * Declares a XAML resource dictionary whose markup is compiled at build time, with a nested
 * private helper class.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataPager : ResourceDictionary
    {
        private sealed partial class StyleHelper
        {
            /// <summary>
            /// Empty body, so creating the helper needs no arguments and sets up no state.
            /// </summary>
            public StyleHelper()
            {
            }
        }
    }
}
