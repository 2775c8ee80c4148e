/*
 * Constructs a MAUI resource dictionary and fills its entries by calling InitializeComponent.
 */
using Telerik.Maui.Controls;
using Telerik.Maui;

namespace Telerik.Theming.Platform.Styles
{
	public partial class NavigationView : Microsoft.Maui.Controls.ResourceDictionary
	{
		public NavigationView()
		{
			InitializeComponent();
		}
	}
}
