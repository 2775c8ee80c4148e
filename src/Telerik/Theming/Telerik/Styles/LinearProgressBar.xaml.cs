/*
 * Code-behind for a XAML-compiled resource dictionary; constructing it loads the entries declared
 * in its XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LinearProgressBar : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		public LinearProgressBar()
		{
			// Fills this dictionary from the paired XAML; skipping it leaves the dictionary empty.
			InitializeComponent();
		}
	}
}
