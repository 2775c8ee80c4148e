/*
 * Gives the nested StyleHelper inside the DataGrid resource dictionary a public parameterless
 * constructor with an empty body.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    public partial class DataGrid : ResourceDictionary
    {
        private sealed partial class StyleHelper
        {
            public StyleHelper()
            {
            }
        }
    }
}
