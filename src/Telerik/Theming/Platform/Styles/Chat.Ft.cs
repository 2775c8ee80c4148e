using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    public partial class Chat : ResourceDictionary
    {
        private sealed partial class ft
        {
        }
    }
}
