namespace Telerik.Theming.Telerik.Styles
{
    [Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\DataGrid.xaml")]
    public partial class DataGrid : Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class bu
        {
        }
    }
}
