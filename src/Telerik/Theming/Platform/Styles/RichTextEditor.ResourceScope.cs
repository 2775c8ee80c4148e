/*
 * Declares a private sealed class nested in the RichTextEditor resource dictionary, with an empty
 * parameterless constructor.
 */
namespace Telerik.Theming.Platform.Styles {
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Controls.Xaml; 
	
	public partial class RichTextEditor : ResourceDictionary {
		private sealed partial class ResourceScope {
			public ResourceScope() {
			}
		}
	}
}
