/*
 * Declares a private, sealed, partial class nested in the DataGrid resource dictionary, with every
 * compiler warning disabled.
 */
#pragma warning disable
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
namespace Telerik.Theming.Telerik.Styles
{
	public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class bv
		{
			/// <summary>
			/// Takes no arguments and runs no setup of its own.
			/// </summary>
			public bv()
			{
			}
		}
	}
}
