using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Platform.Styles;

/// <summary>
/// Styles come from the compiled XAML; the class body adds nothing.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
public partial class Toolbar : ResourceDictionary
{
}
