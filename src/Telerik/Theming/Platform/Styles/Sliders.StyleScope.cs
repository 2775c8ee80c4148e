/*
 * Nests a private sealed StyleScope class inside the Sliders resource dictionary; its only member
 * is an empty constructor.
 */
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
	public partial class Sliders : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class StyleScope
		{
			/// <summary>
			/// Runs no statements, so a new StyleScope holds no state.
			/// </summary>
			public StyleScope()
			{
			}
		}
	}
}
