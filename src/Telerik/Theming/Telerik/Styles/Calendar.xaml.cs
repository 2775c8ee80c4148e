namespace Telerik.Theming.Telerik.Styles {
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\Calendar.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Calendar : Microsoft.Maui.Controls.ResourceDictionary {
        /// <summary>
        /// Loads the compiled XAML resources into this dictionary, so calendar styles exist only
        /// after construction finishes.
        /// </summary>
        public Calendar() {
            // Generated from Calendar.xaml; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
