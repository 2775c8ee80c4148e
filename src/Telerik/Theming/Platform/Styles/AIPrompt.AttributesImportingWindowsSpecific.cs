using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.WindowsSpecific;
using Microsoft.Maui.Controls.StyleSheets;
using Microsoft.Maui.Layouts;
using Font = Microsoft.Maui.Font;
using Color = Microsoft.Maui.Graphics.Color;

namespace Telerik.Theming.Platform.Styles {
	[XamlFilePath("TelerikTheming\\Styles\\Platform\\AIPrompt.xaml")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AIPrompt : ResourceDictionary {
	}
}
