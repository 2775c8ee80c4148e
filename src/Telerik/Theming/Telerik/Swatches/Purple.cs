/*
 * Defines a MAUI resource dictionary that calls InitializeComponent when constructed.
 */
namespace Telerik.Theming.Telerik.Swatches {
    
    
    public partial class Purple : Microsoft.Maui.Controls.ResourceDictionary {
        
        public Purple() {
            this.InitializeComponent();
        }
    }
}
