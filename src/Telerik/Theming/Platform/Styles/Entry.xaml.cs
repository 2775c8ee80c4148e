/*
 * A MAUI resource dictionary whose entries come from the compiled XAML file named in its
 * attribute.
 */
namespace Telerik.Theming.Platform.Styles
{
    [Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\Entry.xaml")]
    public partial class Entry : Microsoft.Maui.Controls.ResourceDictionary
    {
        public Entry()
        {
            // Loads the XAML's resources into this dictionary; without this call it stays empty.
            InitializeComponent();
        }
    }
}
