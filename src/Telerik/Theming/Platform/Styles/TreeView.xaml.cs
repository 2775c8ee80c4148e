/*
 * Code-behind for a compiled XAML resource dictionary, which gets its XAML-defined resources when
 * constructed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

[XamlFilePath("TelerikTheming\\Styles\\Platform\\TreeView.xaml")]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TreeView : ResourceDictionary
{
    public TreeView()
    {
        // Without this call the dictionary stays empty.
        InitializeComponent();
    }
}
