using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Telerik.Maui;
using Telerik.Maui.Controls.Compatibility;

namespace Telerik.Theming.Platform.Styles
{
    public partial class Toolbar : ResourceDictionary
    {
    }
}
