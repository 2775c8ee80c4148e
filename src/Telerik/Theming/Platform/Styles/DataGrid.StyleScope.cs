/*
 * Nests a sealed private class with an empty parameterless constructor inside the partial DataGrid
 * resource dictionary.
 */
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class StyleScope
        {
            public StyleScope()
            {
            }
        }
    }
}
