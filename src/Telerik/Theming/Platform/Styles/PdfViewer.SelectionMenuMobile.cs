/*
 * Builds the mobile PDF viewer selection menu template in code: a three-row grid with an arrow
 * path and a toolbar. Both children bind fill, menu items and arrow placement to the templated
 * parent through CreateTemplateBinding. The converters and the shadow are looked up by key with
 * FindResource. The platform is checked once, so the arrow shows only on iOS and the corner radius
 * differs by platform.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles
{
	public partial class PdfViewer : ResourceDictionary
	{
		private sealed partial class SelectionMenuMobileTemplate
		{
			internal object LoadDataTemplate()
			{
				bool isIOS = DeviceInfo.Platform == DevicePlatform.iOS;

				Microsoft.Maui.Controls.Grid grid = new Microsoft.Maui.Controls.Grid();
				// The toolbar always sits in the middle Star row, while the arrow's row is bound,
				// so it can take either Auto row above or below the toolbar.
				grid.SetValue(Microsoft.Maui.Controls.Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition[]{new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto)}));
				grid.SetValue(VisualElement.ShadowProperty, FindResource("PdfViewerSelectionMenuShadow"));

				RadPath arrow = new RadPath();
				arrow.SetBinding(Microsoft.Maui.Controls.Grid.RowProperty, CreateTemplateBinding("ArrowPosition", "GridRowConverter"));
				// The curves stay within a 0 to 1 box and dip to the midpoint of the bottom edge,
				// giving a pointer shape.
				arrow.SetValue(RadPath.GeometryProperty, new global::Telerik.Maui.Controls.Paths.GeometryTypeConverter().ConvertFromInvariantString("M0,0 C 0.4,0 0.4,1 0.5,1 C 0.6,1 0.6,0 1,0 Z"));
				arrow.SetValue(VisualElement.IsVisibleProperty, isIOS);
				arrow.SetBinding(RadPath.FillProperty, CreateTemplateBinding("Fill", "ColorToRadBrushConverter"));
				arrow.SetValue(RadPath.StrokeThicknessProperty, 0d);
				arrow.SetValue(VisualElement.WidthRequestProperty, 29d);
				arrow.SetValue(VisualElement.HeightRequestProperty, 8d);
				arrow.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
				arrow.SetBinding(VisualElement.RotationProperty, CreateTemplateBinding("ArrowPosition", "RotationConverter"));
				grid.Children.Add(arrow);

				global::Telerik.Maui.Controls.PdfViewer.PdfViewerSelectionMenuToolbar toolbar = new global::Telerik.Maui.Controls.PdfViewer.PdfViewerSelectionMenuToolbar();
				toolbar.SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 1);
				toolbar.SetValue(RadToolbar.OrientationProperty, ToolbarOrientation.Horizontal);
				toolbar.SetBinding(global::Telerik.Maui.Controls.PdfViewer.PdfViewerSelectionMenuToolbar.MenuItemsProperty, CreateTemplateBinding("MenuItems"));
				// Binds the same Fill as the arrow so both read as one surface; the arrow converts
				// it to a brush, while this binds the color directly.
				toolbar.SetBinding(RadBorderContentView.BackgroundColorProperty, CreateTemplateBinding("Fill"));
				toolbar.SetValue(RadBorderContentView.BorderThicknessProperty, new Thickness(0));
				toolbar.SetValue(RadToolbar.ItemSpacingProperty, 0d);
				toolbar.SetValue(RadBorderContentView.ContentPaddingProperty, new Thickness(0));
				// Gives 8 on iOS and 4 elsewhere.
				toolbar.SetValue(RadBorderContentView.CornerRadiusProperty, new Thickness(isIOS ? 8 : 4));
				grid.Children.Add(toolbar);

				return grid;
			}

			private Binding CreateTemplateBinding(string path, string converterKey = null)
			{
				// Without a key the binding gets no converter; a found resource that is not an
				// IValueConverter makes the cast throw.
				IValueConverter converter = converterKey == null ? null : (IValueConverter)FindResource(converterKey);
				return new Binding(path, converter: converter, source: RelativeBindingSource.TemplatedParent);
			}

			private object FindResource(string key)
			{
				// A matching key in root wins over the application-wide resources.
				if (root is ResourceDictionary resources && resources.TryGetValue(key, out object value))
					return value;
				// Gives null when there is no current application.
				return Application.Current?.Resources[key];
			}
		}
	}
}
