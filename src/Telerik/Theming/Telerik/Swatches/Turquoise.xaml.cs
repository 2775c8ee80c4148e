/*
 * A MAUI resource dictionary filled from its paired XAML markup on construction.
 */
namespace Telerik.Theming.Telerik.Swatches;


public partial class Turquoise : global::Microsoft.Maui.Controls.ResourceDictionary
{
	public Turquoise()
	{
		// Loads the XAML-declared resources; until this runs the dictionary is empty.
		InitializeComponent();
	}
}
