namespace Telerik.Theming.Platform.Styles
{
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Telerik.Maui.Controls.Compatibility;
    using Telerik.Maui.Core.Controls;
    using Telerik.Maui.Core.Controls.Platform;
    using Telerik.Maui.Theming;

    public partial class Pickers : ResourceDictionary
    {

    }
}
