/*
 * Constructs a MAUI resource dictionary whose entries are loaded by the XAML-generated
 * InitializeComponent call.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Chat : ResourceDictionary
{
  public Chat()
  {
    this.InitializeComponent();
  }
}
