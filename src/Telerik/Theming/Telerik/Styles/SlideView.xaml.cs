/*
 * Resource dictionary whose XAML, compiled at build time, loads its resources on construction.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SlideView : ResourceDictionary
{
    public SlideView()
    {
        // Without this call, the dictionary holds none of its markup's resources.
        InitializeComponent();
    }
}
