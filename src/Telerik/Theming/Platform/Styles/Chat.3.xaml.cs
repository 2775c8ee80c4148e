namespace Telerik.Theming.Platform.Styles
{
    
    /// <summary>
    /// Chat partial
    /// </summary>
    [Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\Chat.xaml")]
    public partial class Chat : Microsoft.Maui.Controls.ResourceDictionary
    {
        
      /// <summary>
      /// Constructing this dictionary loads the styles declared in Chat.xaml, so each instance
      /// carries its own copy of those resources.
      /// </summary>
      public Chat() : base()
      {
        // Without this call the dictionary stays empty and the chat styles never apply.
        this.InitializeComponent();
      }

      private sealed class StyleHelper
      {
        public StyleHelper()
        {
        }
      }
    }
}
