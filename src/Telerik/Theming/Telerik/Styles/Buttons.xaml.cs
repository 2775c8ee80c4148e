/*
 * ResourceDictionary whose XAML is compiled at build time; constructing it loads its entries.
 */
using Microsoft.Maui.Controls.Xaml;
			
namespace Telerik.Theming.Telerik.Styles {

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Buttons : global::Microsoft.Maui.Controls.ResourceDictionary {
		public Buttons() {
			// Without this call the dictionary stays empty.
			InitializeComponent();
		}
	}
}
