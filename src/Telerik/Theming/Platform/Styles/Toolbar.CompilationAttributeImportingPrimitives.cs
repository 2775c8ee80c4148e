using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Converters;
using Telerik.Maui.Primitives;
using Telerik.Theming;
using Telerik.Theming.Primitives;
using Telerik.Theming.Primitives.ToolBar;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Toolbar : ResourceDictionary
    {
    }
}
