using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace Telerik.Theming.Platform.Styles
{
    /// <summary>
    /// Styles come from the compiled XAML file named below; this class adds no code.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
    public partial class Toolbar  : ResourceDictionary
    {
    }
}
