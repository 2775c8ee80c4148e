/*
 * Builds in code the visual tree of an image editor's filter panel. It holds a header, six
 * caption-and-slider pairs for hue, saturation, brightness, contrast, blur and sharpen, and a row
 * with cancel and apply buttons. Every text, range, value, command and style is bound through
 * FromTemplate to the templated parent, so the hosting control supplies all data and behavior.
 * Platform checks only change spacing and button order.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;
namespace Telerik.Theming.Platform.Styles
{
	public partial class ImageEditor : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		sealed partial class FilterTemplate
		{
			/// <summary>
			/// Creates new elements on each call, so every templated instance gets its own tree.
			/// </summary>
			internal object LoadDataTemplate()
			{
				VerticalStackLayout layout = new VerticalStackLayout();
				layout.Padding = new Thickness(20.0);

				Label header = new Label();
				header.SetBinding(Label.TextProperty, FromTemplate("HeaderText"));
				header.SetBinding(VisualElement.StyleProperty, FromTemplate("ActualHeaderLabelStyle"));
				layout.Children.Add(header);

				AddAdjustment(layout, "HueText", "HueMaximum", "HueMinimum", "Hue");
				AddAdjustment(layout, "SaturationText", "SaturationMaximum", "SaturationMinimum", "Saturation");
				AddAdjustment(layout, "BrightnessText", "BrightnessMaximum", "BrightnessMinimum", "Brightness");
				AddAdjustment(layout, "ContrastText", "ContrastMaximum", "ContrastMinimum", "Contrast");
				AddAdjustment(layout, "BlurText", "BlurMaximum", "BlurMinimum", "Blur");
				AddAdjustment(layout, "SharpenText", "SharpenMaximum", "SharpenMinimum", "Sharpen");

				// On WinUI the apply button takes column 0 and cancel takes column 1; on other
				// platforms cancel comes first.
				bool isWindows = DeviceInfo.Platform == DevicePlatform.WinUI;

				Grid buttons = new Grid();
				// Two Auto columns size each button to its content, and End alignment keeps the
				// pair at the right edge.
				buttons.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto));
				buttons.ColumnSpacing = DeviceInfo.Platform == DevicePlatform.MacCatalyst ? 8.0 : 4.0;
				buttons.HorizontalOptions = LayoutOptions.End;

				RadButton cancelButton = new RadButton();
				Grid.SetColumn(cancelButton, isWindows ? 1 : 0);
				cancelButton.SetBinding(Button.TextProperty, FromTemplate("CancelText"));
				cancelButton.SetBinding(Button.CommandProperty, FromTemplate("CancelCommand"));
				cancelButton.SetBinding(VisualElement.StyleProperty, FromTemplate("ActualCancelButtonStyle"));
				buttons.Children.Add(cancelButton);

				RadButton applyButton = new RadButton();
				Grid.SetColumn(applyButton, isWindows ? 0 : 1);
				applyButton.SetBinding(Button.TextProperty, FromTemplate("ApplyText"));
				applyButton.SetBinding(Button.CommandProperty, FromTemplate("ApplyCommand"));
				applyButton.SetBinding(VisualElement.StyleProperty, FromTemplate("ActualApplyButtonStyle"));
				buttons.Children.Add(applyButton);

				layout.Children.Add(buttons);
				return layout;
			}

			/// <summary>
			/// The four path arguments name properties on the templated parent, such as HueText,
			/// HueMaximum, HueMinimum and Hue.
			/// </summary>
			private static void AddAdjustment(VerticalStackLayout layout, string textPath, string maximumPath, string minimumPath, string valuePath)
			{
				Label caption = new Label();
				caption.SetBinding(Label.TextProperty, FromTemplate(textPath));
				caption.SetBinding(VisualElement.StyleProperty, FromTemplate("ActualCaptionLabelStyle"));
				layout.Children.Add(caption);

				RadSlider slider = new RadSlider();
				slider.SetBinding(RadSliderBase.MaximumProperty, FromTemplate(maximumPath));
				slider.SetBinding(RadSliderBase.MinimumProperty, FromTemplate(minimumPath));
				// TwoWay lets dragging the slider write the new value back to the parent's
				// property.
				slider.SetBinding(RadSlider.ValueProperty, FromTemplate(valuePath, BindingMode.TwoWay));
				// The bottom margin is 20 on Mac Catalyst and 24 elsewhere, and it separates each
				// slider from the next caption.
				slider.Margin = DeviceInfo.Platform == DevicePlatform.MacCatalyst ? new Thickness(0, 0, 0, 20) : new Thickness(0, 0, 0, 24);
				layout.Children.Add(slider);
			}

			/// <summary>
			/// The default mode leaves each target property's own default binding mode in effect.
			/// </summary>
			private static Binding FromTemplate(string path, BindingMode mode = BindingMode.Default)
			{
				return new Binding(path, mode, source: RelativeBindingSource.TemplatedParent);
			}
		}
	}
}
