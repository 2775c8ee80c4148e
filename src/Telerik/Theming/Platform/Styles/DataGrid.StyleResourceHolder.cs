/*
 * Nests a private sealed holder class, with an empty public constructor, inside the DataGrid
 * resource dictionary, with compiler warnings disabled.
 */
#pragma warning disable
namespace Telerik.Theming.Platform.Styles
{
	public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class StyleResourceHolder
		{
			public StyleResourceHolder()
			{
			}
		}
	}
}
