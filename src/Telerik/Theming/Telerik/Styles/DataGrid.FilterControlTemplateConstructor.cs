/*
 * Gives the nested FilterControlTemplate, inside the compiled DataGrid resource dictionary, a
 * public parameterless constructor with an empty body.
 */
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("TelerikTheming\\Styles\\Telerik\\DataGrid.xaml")]
public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
{
	private sealed partial class FilterControlTemplate
	{
		/// <summary>
		/// Needs no arguments, so the template type can be created without parameters.
		/// </summary>
		public FilterControlTemplate()
		{
		}
	}
}
