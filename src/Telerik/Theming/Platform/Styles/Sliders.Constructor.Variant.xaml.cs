// The constructor that was in Sliders.StyleScope.cs: it calls an InitializeComponent that exists nowhere (no Sliders.xaml). Kept out of the build.
namespace Telerik.Theming.Platform.Styles
{
	public partial class Sliders : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		// <summary>Generated from XAML</summary>
		public Sliders()
		{
			// Loads the styles declared in Sliders.xaml into this dictionary; until it runs the
			// dictionary is empty, so merging an instance before construction completes yields no
			// slider styles.
			InitializeComponent();
		}
	}
}
