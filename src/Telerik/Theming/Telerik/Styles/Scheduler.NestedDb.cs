/*
 * Gives the nested db class of the Scheduler resource dictionary an empty public constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace Telerik.Theming.Telerik.Styles;

public partial class Scheduler : ResourceDictionary {
	private sealed partial class db {
		public db() {
		}
	}
}
