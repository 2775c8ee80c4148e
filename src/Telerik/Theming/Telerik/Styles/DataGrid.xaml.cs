using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.RichTextEditor;

namespace Telerik.Theming.Telerik.Styles
{
    /// <summary>
    /// A resource dictionary that contains the styles for <see cref="DataGrid"/> and its dependent controls.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataGrid : ResourceDictionary
    {
    }
}
