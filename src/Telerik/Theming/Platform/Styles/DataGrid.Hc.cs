/*
 * Nests a private sealed class with an empty constructor inside the partial DataGrid resource
 * dictionary.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    public partial class DataGrid : ResourceDictionary
    {
        
    private sealed partial class hc
    {
        /// <summary>
        /// Creating an instance sets no state.
        /// </summary>
        public hc()
        {
        }
    }
    }
}
