/*
 * Adds to the partial ComboBox resource dictionary, whose XAML is compiled at build time, a
 * private nested Helper class with an empty constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
	[XamlCompilation( XamlCompilationOptions.Compile )]
	[XamlFilePath( "TelerikTheming\\Styles\\Platform\\ComboBox.xaml" )]
	public partial class ComboBox : ResourceDictionary
	{
		private sealed partial class Helper
		{
			public Helper()
			{
			}
		}
	}
}
