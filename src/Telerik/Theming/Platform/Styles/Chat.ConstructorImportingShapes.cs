/*
 * A resource dictionary whose entries come from the XAML file named in its attributes, loaded when
 * constructed.
 */
#pragma warning disable XAML0001

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Platform.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[XamlFilePath("TelerikTheming\\Styles\\Platform\\Chat.xaml")]
	public partial class Chat : ResourceDictionary
	{
		public Chat()
		{
			// Fills this dictionary with the resources declared in its XAML; without it the
			// dictionary stays empty.
			InitializeComponent();
		}
	}
}
