/*
 * Nests a private sealed class, holding only an empty constructor, inside the Toolbar resource
 * dictionary.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

public partial class Toolbar : ResourceDictionary
{
    private sealed class ToolbarResources
    {
        public ToolbarResources()
        {
        }
    }
}
