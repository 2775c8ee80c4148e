/*
 * Resource dictionary whose constructor loads its entries from the paired XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    public partial class BadgeView : ResourceDictionary
    {
		public BadgeView()
		{
			InitializeComponent();
		}
    }
}
