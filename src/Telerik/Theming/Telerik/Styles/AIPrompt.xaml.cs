/*
 * Compiled XAML resource dictionary that takes in a caller-supplied buttons dictionary before
 * loading its own markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AIPrompt : ResourceDictionary
    {
        public AIPrompt(ResourceDictionary buttons)
        {
            // Merged before InitializeComponent, so the buttons resources are already present
            // while this dictionary's XAML loads.
            this.MergedDictionaries.Add(buttons);
            this.InitializeComponent();
        }
    }
}
