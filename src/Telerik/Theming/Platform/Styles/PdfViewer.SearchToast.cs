/*
 * Builds the visual tree for the PDF viewer's search toast: a RadBorder holding a centered Label,
 * with border, corner, padding and font values chosen by DeviceInfo.Platform. The background, text
 * and text colour bind to the templated parent's Fill, Text and TextColor, so the template must be
 * applied where the parent exposes those properties. The shadow is looked up by key, first in this
 * dictionary and then in the application's resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles
{
	public partial class PdfViewer : ResourceDictionary
	{
		private sealed partial class SearchToastTemplate
		{
			internal object LoadDataTemplate()
			{
				DevicePlatform platform = DeviceInfo.Platform;
				Label label = new Label();
				RadBorder border = new RadBorder();

				border.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Fill", source: RelativeBindingSource.TemplatedParent));
				// A dynamic resource, so the border colour follows later changes to the
				// RadBorderColor resource.
				border.SetDynamicResource(RadBorder.BorderColorProperty, "RadBorderColor");
				// Only WinUI gets a visible border; on the other platforms the thickness is 0, so
				// the border colour does not show.
				border.SetValue(RadBorder.BorderThicknessProperty, platform == DevicePlatform.WinUI ? new Thickness(1) : new Thickness(0));

				if (platform == DevicePlatform.iOS)
				{
					border.SetValue(RadBorder.CornerRadiusProperty, new Thickness(8));
				}
				else if (platform == DevicePlatform.MacCatalyst)
				{
					border.SetValue(RadBorder.CornerRadiusProperty, new Thickness(1));
				}
				else
				{
					border.SetValue(RadBorder.CornerRadiusProperty, new Thickness(4));
				}

				// Platforms other than Android, iOS and MacCatalyst get no padding set here.
				if (platform == DevicePlatform.Android)
				{
					border.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(12, 4));
				}
				else if (platform == DevicePlatform.iOS)
				{
					border.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(16, 10));
				}
				else if (platform == DevicePlatform.MacCatalyst)
				{
					border.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(8, 2));
				}

				border.SetValue(View.MarginProperty, new Thickness(16));

				object shadow = null;
				// If neither dictionary holds the key, shadow ends up null and a null shadow is
				// set.
				if (!((ResourceDictionary)root).TryGetValue("PdfViewerSearchToastShadow", out shadow))
				{
					Application.Current?.Resources.TryGetValue("PdfViewerSearchToastShadow", out shadow);
				}
				border.SetValue(VisualElement.ShadowProperty, shadow);

				label.SetBinding(Label.TextProperty, new Binding("Text", source: RelativeBindingSource.TemplatedParent));
				label.SetBinding(Label.TextColorProperty, new Binding("TextColor", source: RelativeBindingSource.TemplatedParent));

				// Platforms other than iOS and MacCatalyst keep the label's default font size.
				if (platform == DevicePlatform.iOS)
				{
					label.SetValue(Label.FontSizeProperty, 13d);
				}
				else if (platform == DevicePlatform.MacCatalyst)
				{
					label.SetValue(Label.FontSizeProperty, 12d);
				}

				label.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
				border.SetValue(ContentView.ContentProperty, label);

				return border;
			}
		}
	}
}
