/*
 * Resource dictionary, compiled at build time, whose resources come from its paired XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SlideView : ResourceDictionary
	{
       public SlideView()
		{
			// Loads those XAML resources into this dictionary.
			InitializeComponent();
		}
	}
}
