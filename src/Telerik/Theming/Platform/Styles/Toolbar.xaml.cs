/*
 * Builds a compiled XAML resource dictionary that merges a caller-supplied dictionary before
 * loading its own XAML resources.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Toolbar : ResourceDictionary {
		public Toolbar(ResourceDictionary entry) {		
			MergedDictionaries.Add(entry);
			
			// Keys loaded here take precedence over same-named keys in the merged entry during
			// lookup.
			InitializeComponent();
		}
	}
}
