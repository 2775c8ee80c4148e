/*
 * Builds, in code, the filter panel: a header label, a caption and slider for each of six
 * adjustments, then a right-aligned grid of Cancel and Apply buttons. Every text, style, range,
 * value and command is a template binding, so it resolves against the control applying the
 * template rather than the BindingContext. AddSliderRow derives each row's paths from one name,
 * and TemplateBind builds every binding.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles
{
	public partial class ImageEditor : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class FilterViewTemplate
		{
			/// <summary>
			/// Each call creates a new element tree, so each use of the template gets its own
			/// controls.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var layout = new VerticalStackLayout { Padding = new Thickness(20) };

				var header = new Label();
				header.SetBinding(Label.TextProperty, TemplateBind("HeaderText"));
				header.SetBinding(VisualElement.StyleProperty, TemplateBind("ActualHeaderLabelStyle"));
				layout.Children.Add(header);

				AddSliderRow(layout, "Hue");
				AddSliderRow(layout, "Saturation");
				AddSliderRow(layout, "Brightness");
				AddSliderRow(layout, "Contrast");
				AddSliderRow(layout, "Blur");
				AddSliderRow(layout, "Sharpen");

				var buttons = new Grid
				{
					ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto) },
					ColumnSpacing = DeviceInfo.Platform == DevicePlatform.MacCatalyst ? 8d : 4d,
					HorizontalOptions = LayoutOptions.End
				};

				var button = new RadButton();
				// On WinUI, Cancel goes to column 1 and Apply to column 0, so Apply comes first
				// there; on other platforms Cancel is on the left.
				Grid.SetColumn(button, DeviceInfo.Platform == DevicePlatform.WinUI ? 1 : 0);
				button.SetBinding(Button.TextProperty, TemplateBind("CancelText"));
				button.SetBinding(Button.CommandProperty, TemplateBind("CancelCommand"));
				button.SetBinding(VisualElement.StyleProperty, TemplateBind("ActualCancelButtonStyle"));
				buttons.Children.Add(button);

				var button_1 = new RadButton();
				Grid.SetColumn(button_1, DeviceInfo.Platform == DevicePlatform.WinUI ? 0 : 1);
				button_1.SetBinding(Button.TextProperty, TemplateBind("ApplyText"));
				button_1.SetBinding(Button.CommandProperty, TemplateBind("ApplyCommand"));
				button_1.SetBinding(VisualElement.StyleProperty, TemplateBind("ActualApplyButtonStyle"));
				buttons.Children.Add(button_1);

				layout.Children.Add(buttons);
				return layout;
			}

			/// <summary>
			/// Binding paths are built by suffix: for "Hue", the caption binds to HueText and the
			/// slider to HueMaximum, HueMinimum and Hue.
			/// </summary>
			private static void AddSliderRow(VerticalStackLayout layout, string name)
			{
				var caption = new Label();
				caption.SetBinding(Label.TextProperty, TemplateBind(name + "Text"));
				caption.SetBinding(VisualElement.StyleProperty, TemplateBind("ActualCaptionLabelStyle"));
				layout.Children.Add(caption);

				var slider = new RadSlider();
				slider.SetBinding(RadSliderBase.MaximumProperty, TemplateBind(name + "Maximum"));
				slider.SetBinding(RadSliderBase.MinimumProperty, TemplateBind(name + "Minimum"));
				// TwoWay, so dragging the slider writes the new value back to the templated
				// parent's property.
				slider.SetBinding(RadSlider.ValueProperty, TemplateBind(name, BindingMode.TwoWay));
				slider.Margin = DeviceInfo.Platform == DevicePlatform.MacCatalyst ? new Thickness(0, 0, 0, 20) : new Thickness(0, 0, 0, 24);
				layout.Children.Add(slider);
			}

			private static BindingBase TemplateBind(string path, BindingMode mode = BindingMode.Default)
			{
				// With the Default mode, the binding uses the target property's own default mode.
				IMarkupExtension<BindingBase> extension = new TemplateBindingExtension { Path = path, Mode = mode };
				return extension.ProvideValue(null);
			}
		}
	}
}
