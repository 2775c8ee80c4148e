/*
 * Builds a small single-line label for a cell, showing the bound item's Type text and cutting off
 * overflow at the end.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace MIRIVEL;

public partial class AssetsPage : ContentPage
{
	private sealed partial class TypeCellTemplateLoader
	{
		internal object LoadDataTemplate()
		{
			var label = new Label
			{
				LineBreakMode = LineBreakMode.TailTruncation,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(3.0),
				FontSize = 12.0
			};
			// The path resolves against whatever BindingContext the label inherits, so the text
			// updates when that context changes.
			label.SetBinding(Label.TextProperty, "Type");
			return label;
		}
	}
}
