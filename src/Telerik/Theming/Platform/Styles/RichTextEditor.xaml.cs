namespace Telerik.Theming.Platform.Styles
{
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RichTextEditor : ResourceDictionary
    {
    }
}
