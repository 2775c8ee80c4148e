/*
 * Declares an empty private sealed nested class inside the partial DataGrid resource dictionary.
 */
using Microsoft.Maui.Controls;
#nullable disable

namespace Telerik.Theming.Telerik.Styles
{
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        
        private sealed partial class br
        {
            public br() {}
        }
    }
}
