/*
 * Builds a compiled-XAML resource dictionary that merges a supplied dictionary before loading its
 * own resources.
 */
namespace Telerik.Theming.Platform.Styles
{
	[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	public partial class MaskedEntry : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		
		public MaskedEntry(Microsoft.Maui.Controls.ResourceDictionary entry)
		{
			// The supplied dictionary is merged before InitializeComponent runs, so it is already
			// present when the XAML loads.
			MergedDictionaries.Add(entry);
			InitializeComponent();
		}
	}
}
