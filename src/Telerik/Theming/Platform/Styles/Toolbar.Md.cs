namespace Telerik.Theming.Platform.Styles;

public partial class Toolbar : Microsoft.Maui.Controls.ResourceDictionary
{
    private sealed partial class md
    {
    }
}
