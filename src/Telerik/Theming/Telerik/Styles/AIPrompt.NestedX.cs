/*
 * Adds a private nested class with an empty public constructor to the AIPrompt resource
 * dictionary.
 */
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles;

public partial class AIPrompt: ResourceDictionary
{
	private sealed partial class x
	{
		/// <summary>
		/// The body is empty, so construction sets no state.
		/// </summary>
		public x() {}
	}
}
