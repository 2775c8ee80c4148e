// The constructor that was in Chat.StyleHelper.cs: it calls an InitializeComponent that exists nowhere (no Chat.xaml). Kept out of the build.
namespace Telerik.Theming.Platform.Styles
{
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
    }
}
