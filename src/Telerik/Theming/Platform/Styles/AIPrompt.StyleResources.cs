/*
 * Declares a resource dictionary compiled from its linked XAML file, with a private nested style
 * holder class.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[XamlFilePath("TelerikTheming\\Styles\\Platform\\AIPrompt.xaml")]
	public partial class AIPrompt : ResourceDictionary
	{
		private sealed partial class StyleResources
		{
			/// <summary>
			/// Has an empty body, so creating it sets no state.
			/// </summary>
			public StyleResources()
			{
			}
		}
	}
}
