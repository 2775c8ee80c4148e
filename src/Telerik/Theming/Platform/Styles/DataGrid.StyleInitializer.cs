/*
 * Declares a private nested class with an empty constructor inside the DataGrid resource
 * dictionary.
 */
namespace Telerik.Theming.Platform.Styles
{
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
    {
		private sealed partial class StyleInitializer {
			public StyleInitializer() {
			}
		}
    }
}
