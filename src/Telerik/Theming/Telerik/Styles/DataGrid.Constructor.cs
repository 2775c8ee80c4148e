/*
 * Builds a MAUI resource dictionary whose entries come from the compiled DataGrid XAML file named
 * in the attribute.
 */
namespace Telerik.Theming.Telerik.Styles {
	[global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\DataGrid.xaml")]
	[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary {
		
		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		public DataGrid() {
			// Fills the dictionary from that markup, so its resources are available once
			// construction finishes.
			this.InitializeComponent();
		}
	}
}
