/*
 * Adds a private nested class with an empty constructor to the Chat resource dictionary.
 */
using Microsoft.Maui.Controls;
#nullable disable
namespace Telerik.Theming.Platform.Styles;

public partial class Chat : ResourceDictionary
{
	private sealed partial class ez
	{
		public ez()
		{
		}
	}
}
