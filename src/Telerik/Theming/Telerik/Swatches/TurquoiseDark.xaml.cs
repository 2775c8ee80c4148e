/*
 * Resource dictionary filled from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Telerik.Swatches;

public partial class TurquoiseDark : ResourceDictionary
{
    public TurquoiseDark()
    {
        // Without this call, the dictionary stays empty.
        InitializeComponent();
    }
}
