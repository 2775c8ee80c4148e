/*
 * MAUI resource dictionary filled from the Calendar.xaml markup, which is compiled ahead of time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace Telerik.Theming.Platform.Styles;
[XamlFilePath("TelerikTheming\\Styles\\Platform\\Calendar.xaml")]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Calendar : ResourceDictionary
{
	public Calendar ()
	{
		// Loads the resources declared in the XAML into this dictionary; skipping it leaves the
		// dictionary empty.
		InitializeComponent ();
	}
}
