/*
 * Declares a partial ResourceDictionary class, compiled from XAML, that holds a private sealed
 * nested helper class.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;


namespace Telerik.Theming.Telerik.Styles
{
	[XamlFilePath("TelerikTheming\\Styles\\Telerik\\AIPrompt.xaml")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AIPrompt : ResourceDictionary
	{
		private sealed partial class Helper
		{
			/// <summary>
			/// Constructing the helper performs no setup.
			/// </summary>
			public Helper()
			{
			}
		}
	}
}
