/*
 * Builds a MAUI resource dictionary whose entries come from the XAML tied to this type, loaded
 * when it is constructed.
 */
namespace Telerik.Theming.Platform.Styles
{
  [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
  [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Chat.xaml")]
  public partial class Chat: global::Microsoft.Maui.Controls.ResourceDictionary
  {
    
    public Chat()
    {
      // Loads the markup tied to typeof(Chat) into this instance, so its resources are added
      // before the constructor returns.
      global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(Chat));
    }
  }
}
