/*
 * Declares an empty, sealed, nested partial class inside the partial Toolbar resource dictionary.
 */
namespace Telerik.Theming.Platform.Styles
{
    public partial class Toolbar : Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class mc
        {
            public mc() { }
        }
    }
}
