/*
 * Defines a MAUI resource dictionary whose entries come from a compiled XAML file and are loaded
 * when an instance is constructed.
 */
#pragma warning disable XFC0001 // XamlFilePath
#nullable enable

namespace Telerik.Theming.Platform.Styles;

[Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\DataGrid.xaml")]
[Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
{
	/// <summary>
	/// InitializeComponent is generated from the XAML and fills this dictionary; without this call
	/// the new instance holds no resources.
	/// </summary>
	public DataGrid() => InitializeComponent();
}
