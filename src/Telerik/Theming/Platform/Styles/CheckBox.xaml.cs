/*
 * Resource dictionary whose constructor loads its XAML-defined resources, compiled at build time
 * per the attribute.
 */
namespace Telerik.Theming.Platform.Styles {
  [Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
  public partial class CheckBox : global::Microsoft.Maui.Controls.ResourceDictionary {
    public CheckBox() {
      // Populates the dictionary from its XAML; skipping this leaves it empty.
      InitializeComponent();
    }
  }
}
