/*
 * A XAML-compiled resource dictionary whose constructor loads the resources declared in its
 * markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AIPrompt : ResourceDictionary
    {
        public AIPrompt()
        {
            // Without this call, the dictionary holds none of its markup-defined resources.
            InitializeComponent();
        }
    }
}
