/*
 * Adds to the partial DataGrid resource dictionary a private, sealed nested class that does
 * nothing on creation.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;


namespace Telerik.Theming.Platform.Styles;
public partial class DataGrid : ResourceDictionary
{
    private sealed partial class gr
    {
        /// <summary>
        /// Takes no arguments and runs no setup.
        /// </summary>
        public gr()
        {
        }
    }
}
