/*
 * Resource dictionary whose entries come from its XAML, compiled ahead and loaded on construction.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AIPrompt : ResourceDictionary
    {
        public AIPrompt()
        {
            // Without this call, none of the XAML-defined resources get added.
            InitializeComponent();
        }
    }
}
