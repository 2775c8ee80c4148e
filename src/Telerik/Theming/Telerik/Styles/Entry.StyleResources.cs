/*
 * Declares an empty private sealed StyleResources class nested in the Entry resource dictionary,
 * with compiler warnings disabled throughout.
 */
#pragma warning disable
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui;
namespace Telerik.Theming.Telerik.Styles {
	public partial class Entry : global::Microsoft.Maui.Controls.ResourceDictionary {

		private sealed partial class StyleResources {
			/// <summary>
			/// The empty body means creating an instance runs no setup of its own.
			/// </summary>
			public StyleResources() {
			}
		}
	}
}
#pragma warning restore
