/*
 * Builds a compiled XAML resource dictionary that is layered over a supplied button dictionary.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("TelerikTheming\\Styles\\Telerik\\ComboBox.xaml")]
public partial class ComboBox : ResourceDictionary
{
    public ComboBox(ResourceDictionary buttons)
    {
        // Merged before the XAML loads, so lookups made during loading can find its keys.
        MergedDictionaries.Add(buttons);
        InitializeComponent();
    }
}
