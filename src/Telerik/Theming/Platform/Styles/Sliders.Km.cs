using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    public partial class Sliders : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class km
        {
        }
    }
}
