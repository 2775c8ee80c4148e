/*
 * Resource dictionary that fills itself from its XAML markup when constructed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    public partial class BusyIndicator : ResourceDictionary
    {
		public BusyIndicator()
		{
			InitializeComponent();
		}
    }
}
