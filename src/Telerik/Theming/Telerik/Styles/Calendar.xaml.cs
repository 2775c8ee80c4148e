/*
 * A MAUI resource dictionary that loads its entries from paired XAML on construction.
 */
namespace Telerik.Theming.Telerik.Styles {
    public partial class Calendar : Microsoft.Maui.Controls.ResourceDictionary {
        public Calendar() {
            // Without this call, the dictionary stays empty.
            InitializeComponent();
        }
    }
}
