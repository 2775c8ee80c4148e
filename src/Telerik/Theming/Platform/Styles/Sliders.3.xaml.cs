namespace Telerik.Theming.Platform.Styles
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::System.Threading.Tasks;
	using global::Microsoft.Maui;
	using global::Microsoft.Maui.Controls;
	using global::Microsoft.Maui.Controls.Xaml;
	#line hidden
	[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	[global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute(@"TelerikTheming\Styles\Platform\Sliders.xaml")]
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

		private sealed partial class StyleScope
		{
			/// <summary>
			/// Empty constructor; the class holds no state of its own.
			/// </summary>
			public StyleScope()
			{
			}
		}
	}
}
