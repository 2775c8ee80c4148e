using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

/// <summary>
/// Telerik MAUI resources for the Toolbar.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Toolbar : ResourceDictionary
{
}
