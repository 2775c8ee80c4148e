namespace Telerik.Theming.Telerik.Styles
{
    public partial class DataGrid : Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class bu
        {
        }
    }
}
