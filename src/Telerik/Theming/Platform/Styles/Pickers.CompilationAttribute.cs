using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

/// <summary>
/// The resource file contains the base style for the pickers.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Pickers : ResourceDictionary
{
}
