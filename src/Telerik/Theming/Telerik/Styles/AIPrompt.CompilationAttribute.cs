using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AIPrompt : ResourceDictionary
    {
    }
}
