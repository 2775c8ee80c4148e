/*
 * Declares a MAUI ResourceDictionary whose constructor populates it by calling
 * InitializeComponent.
 */
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Telerik.Swatches {
    public partial class OceanBlue : ResourceDictionary {
        public OceanBlue() {
            InitializeComponent();
        }
    }
}
