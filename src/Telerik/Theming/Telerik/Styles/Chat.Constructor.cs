#pragma warning disable
namespace Telerik.Theming.Telerik.Styles {
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\Chat.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Chat : global::Microsoft.Maui.Controls.ResourceDictionary {
        public Chat(global::Microsoft.Maui.Controls.ResourceDictionary buttons, global::Microsoft.Maui.Controls.ResourceDictionary entry) {
            this.MergedDictionaries.Add(buttons);
            this.MergedDictionaries.Add(entry);
            InitializeComponent();
        }
    }
}
