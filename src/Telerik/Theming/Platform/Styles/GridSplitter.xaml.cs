/*
 * Code-behind for a compiled XAML resource dictionary of platform styles.
 */
namespace Telerik.Theming.Platform.Styles;

[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class GridSplitter : global::Microsoft.Maui.Controls.ResourceDictionary
{
	public GridSplitter()
	{
		// Loads the XAML entries; without it the dictionary stays empty.
		InitializeComponent();
	}
}
