/*
 * Extends the partial DataGrid resource dictionary with a nested private sealed class holding an
 * empty constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
{
    private sealed partial class hh
    {
        public hh() { }
    }
}
