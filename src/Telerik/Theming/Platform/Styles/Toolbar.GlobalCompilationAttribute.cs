namespace Telerik.Theming.Platform.Styles
{
    /// <summary>
    /// Resources come from the compiled XAML; this class adds no members.
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Toolbar : global::Microsoft.Maui.Controls.ResourceDictionary
    {
    }
}
