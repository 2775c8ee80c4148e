/*
 * Nests an empty private sealed class inside the partial DataGrid resource dictionary.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
	public partial class DataGrid : ResourceDictionary
	{
		private sealed class StyleHolder
		{
			/// <summary>
			/// Holds no state and does no work.
			/// </summary>
			public StyleHolder()
			{

			}
		}
	}
}
