/*
 * Fills this MAUI resource dictionary by calling InitializeComponent during construction.
 */
namespace Telerik.Theming.Telerik.Styles {
    
    
    public partial class Accordion : global::Microsoft.Maui.Controls.ResourceDictionary {
        public Accordion() {
            this.InitializeComponent();
        }
    }
}
