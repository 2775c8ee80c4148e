namespace Telerik.Theming.Telerik.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\DataGrid.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
    {
    }
}
