/*
 * Resource dictionary whose XAML-declared resources are compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Pickers : ResourceDictionary
{
  public Pickers()
  {
    // Fills this dictionary from its paired XAML.
    InitializeComponent();
  }
}
