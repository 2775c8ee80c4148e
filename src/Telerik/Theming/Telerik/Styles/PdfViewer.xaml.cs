/*
 * Builds a MAUI resource dictionary that merges three caller-supplied dictionaries and then loads
 * its own compiled XAML resources.
 */
namespace Telerik.Theming.Telerik.Styles {

	/// <summary>
	/// A class that provides static resources defined in <c>PdfViewer.xaml</c>.
	/// </summary>
	[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(
		global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	public partial class PdfViewer : global::Microsoft.Maui.Controls.ResourceDictionary {
		public PdfViewer(
			global::Microsoft.Maui.Controls.ResourceDictionary busyindicator,
			global::Microsoft.Maui.Controls.ResourceDictionary entry,
			global::Microsoft.Maui.Controls.ResourceDictionary toolbar
		)
		{
			// The dictionaries are merged before InitializeComponent, so static resource
			// references in the XAML can find keys defined in these three dictionaries while
			// loading.
			MergedDictionaries.Add(busyindicator);
			MergedDictionaries.Add(entry);
			MergedDictionaries.Add(toolbar);
			InitializeComponent();
		}
	}
}
