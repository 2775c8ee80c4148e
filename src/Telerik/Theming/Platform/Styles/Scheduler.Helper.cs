/*
 * Nests a sealed private helper class with an empty parameterless constructor inside the Scheduler
 * resource dictionary.
 */
using Microsoft.Maui.Controls;
namespace Telerik.Theming.Platform.Styles;

public partial class Scheduler : ResourceDictionary
{
	private sealed partial class Helper
	{
		public Helper()
		{
		}
	}
}
