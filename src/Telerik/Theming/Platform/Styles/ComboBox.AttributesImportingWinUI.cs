using global::Microsoft.Maui;
using global::Microsoft.Maui.Controls;
using global::Microsoft.Maui.Controls.Shapes;
using global::Microsoft.Maui.Controls.Xaml;
using global::Microsoft.Maui.Controls.PlatformConfiguration;
using global::Microsoft.Maui.Graphics;
using global::Telerik.Maui.Controls.Compatibility;
using global::Telerik.Maui.Controls;
using global::Telerik.Maui.Controls.Compatibility.Primitives;
using global::Telerik.Maui.Controls.Notification;
using global::Telerik.UI.Xaml.Controls.Chat;
using global::Telerik.UI.Xaml.Controls.Data;
using global::Telerik.UI.Xaml.Controls.DataVisualization;
using global::Telerik.UI.Xaml.Controls.Input;
using global::Telerik.UI.Xaml.Controls.Primitives;
namespace Telerik.Theming.Platform.Styles
{
	[global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\ComboBox.xaml")]
	[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	public partial class ComboBox : global::Microsoft.Maui.Controls.ResourceDictionary
	{
	}
}
