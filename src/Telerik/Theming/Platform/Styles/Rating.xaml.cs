/*
 * Provides a resource dictionary whose XAML is compiled at build time and loaded on construction.
 */
namespace Telerik.Theming.Platform.Styles
{
    using global::Telerik.Maui.Controls;
    [Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Rating : Microsoft.Maui.Controls.ResourceDictionary
    {
        public Rating()
        {
            // Loads the paired XAML entries into this dictionary; without this call it stays
            // empty.
            this.InitializeComponent();
        }
    }
}
