/*
 * Declares part of the DataGrid resource dictionary, whose XAML is compiled at build time, with a
 * private nested StyleHelper class.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace Telerik.Theming.Platform.Styles
{
	[XamlFilePath("TelerikTheming\\Styles\\Platform\\DataGrid.xaml")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DataGrid : ResourceDictionary
	{
		private sealed partial class StyleHelper
		{
			/// <summary>
			/// Does no setup, so a StyleHelper can be created without arguments.
			/// </summary>
			public StyleHelper()
			{
			}
		}
	}
}
