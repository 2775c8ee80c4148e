/*
 * Adds a private nested StyleScope type to the XAML-compiled DataGrid resource dictionary.
 */
namespace Telerik.Theming.Platform.Styles
{
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;
    using Telerik.Maui;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath(@"TelerikTheming\Styles\Platform\DataGrid.xaml")]
    public partial class DataGrid : ResourceDictionary
    {
        private sealed partial class StyleScope
        {
            /// <summary>
            /// The constructor body is empty, so it runs no setup of its own.
            /// </summary>
            public StyleScope()
            {
            }
        }
    }
}
