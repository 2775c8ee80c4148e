/*
 * Gives the Scheduler resource dictionary a private nested helper class whose constructor takes no
 * arguments and does nothing.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

public partial class Scheduler : ResourceDictionary
{
	private sealed partial class StyleHelper
	{
		public StyleHelper()
		{
		}
	}
}
