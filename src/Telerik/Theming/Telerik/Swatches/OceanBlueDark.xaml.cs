/*
 * Resource dictionary whose entries are loaded from its paired XAML on construction.
 */
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Telerik.Swatches
{
	public partial class OceanBlueDark : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		public OceanBlueDark()
		{
			// Skipping this call would leave the dictionary empty.
			InitializeComponent();
		}
	}
}
