/*
 * Partial ResourceDictionary whose XAML markup is compiled at build time rather than parsed at
 * runtime.
 */
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles {
    [XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Scheduler : global::Microsoft.Maui.Controls.ResourceDictionary {
        public Scheduler() {
            // Fills this dictionary from the paired XAML; without this call it stays empty.
            InitializeComponent();
        }
    }
}
