/*
 * Builds a small fixed-width label showing an item's Name, vertically centred and cut short when
 * too long.
 */
using Microsoft.Maui.Controls;

namespace MIRIVEL
{
    public partial class AssetsPage : global::Microsoft.Maui.Controls.ContentPage
    {

		private sealed partial class NameCellTemplateLoader
		{
			internal object LoadDataTemplate()
			{
				var label = new global::Microsoft.Maui.Controls.Label();
				// The path resolves against the label's binding context.
				label.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, "Name");
				label.LineBreakMode = global::Microsoft.Maui.LineBreakMode.TailTruncation;
				label.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center;
				label.Margin = new global::Microsoft.Maui.Thickness(3);
				// Together with tail truncation, longer names end in an ellipsis instead of
				// wrapping.
				label.WidthRequest = 150;
				label.FontSize = 12;
				return label;
			}
		}
    }
}
