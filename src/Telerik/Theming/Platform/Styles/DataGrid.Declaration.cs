using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
namespace Telerik.Theming.Platform.Styles
{
    public partial class DataGrid : ResourceDictionary
    {
    }
}
