namespace Telerik.Theming.Platform.Styles;

[Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
[Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class Toolbar : Microsoft.Maui.Controls.ResourceDictionary
{
}
