/*
 * Adds a nested sealed partial class with an empty public constructor to the Chat resource
 * dictionary.
 */
namespace Telerik.Theming.Platform.Styles;
public partial class Chat : Microsoft.Maui.Controls.ResourceDictionary {
	private sealed partial class fh {
		/// <summary>
		/// Takes no arguments and does no setup of its own.
		/// </summary>
		public fh() {
		}
	}
}
