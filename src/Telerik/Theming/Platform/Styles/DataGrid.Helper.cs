/*
 * Adds a nested private Helper class with an empty public constructor to the partial DataGrid
 * resource dictionary.
 */
namespace Telerik.Theming.Platform.Styles
{
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;

    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary {
        private sealed partial class Helper {
            public Helper() {
            }
        }
    }
}
