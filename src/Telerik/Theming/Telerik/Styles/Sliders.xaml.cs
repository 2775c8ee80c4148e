/*
 * A MAUI resource dictionary whose entries come from its paired XAML, compiled ahead of time.
 */
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Sliders : global::Microsoft.Maui.Controls.ResourceDictionary  {
        public Sliders() {
            // Loads the XAML-declared entries into this dictionary.
            InitializeComponent();
        }
    }
}
