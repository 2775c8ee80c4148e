/*
 * Resource dictionary whose entries come from its paired XAML markup, compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LinearProgressBar : ResourceDictionary
{
    public LinearProgressBar()
    {
       // Fills the dictionary from the XAML; without this call it stays empty.
       this.InitializeComponent();
    }
}
