/*
 * Code-behind for a compiled XAML resource dictionary that fills itself from its paired markup
 * file when constructed.
 */
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles
{
    [Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Telerik\\BadgeView.xaml")]
    public partial class BadgeView: Microsoft.Maui.Controls.ResourceDictionary
    {
        public BadgeView()
        {
            // Loads the entries declared in the paired XAML; without this call the dictionary
            // holds none of them.
            InitializeComponent();
        }
    }
}
