/*
 * Declares an empty private nested class inside the DataGrid resource dictionary, with warnings
 * suppressed throughout.
 */
#pragma warning disable

namespace Telerik.Theming.Platform.Styles
{
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed class ResourceScope
        {
            public ResourceScope()
            {
            }
        }
    }
}

#pragma warning restore
