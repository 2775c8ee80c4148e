/*
 * Adds a private, empty nested Holder type to the partial Toolbar resource dictionary.
 */
using Microsoft.Maui.Controls;
namespace Telerik.Theming.Platform.Styles;

public partial class Toolbar : ResourceDictionary
{
	private sealed class Holder
	{
		public Holder()
		{
		}
	}
}
