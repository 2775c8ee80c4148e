using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
	/// <summary>
	/// Represents a ResourceDictionary containing styles targeting Telerik controls
	/// </summary>
	public partial class Pickers : ResourceDictionary
	{
		private sealed partial class PickerStyleMarker
		{
			// Methods
			public PickerStyleMarker()
			{
			}
		}
	}
}
