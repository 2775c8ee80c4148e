using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace Telerik.Theming.Platform.Styles
{
	[XamlFilePath("TelerikTheming\\Styles\\Platform\\AIPrompt.xaml")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AIPrompt : ResourceDictionary
	{
	}
}
