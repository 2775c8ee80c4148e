/*
 * Builds the controls for an image resize panel in code and exposes them from a resource
 * dictionary whose own resources are loaded from XAML. LoadDataTemplate assembles a vertical stack
 * with a header, a combo box for choosing the resize type, a pixel section (width, height and an
 * aspect-ratio check box) and a percent section (scale slider), then the cancel and apply buttons.
 * The two sections swap visibility through data triggers on ResizeType. Every value binds to the
 * templated parent, so the tree works only when it is hosted inside a control template whose
 * parent has these properties. Spacing and button order change with the platform.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles;

[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\ImageEditor.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class ImageEditor : global::Microsoft.Maui.Controls.ResourceDictionary {
	/// <summary>
	/// Fills this dictionary from the XAML tied to the ImageEditor type, so its resources exist
	/// once construction ends.
	/// </summary>
	public ImageEditor() {
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(ImageEditor));
	}

	/// <summary>
	/// Each binding looks up the path on the templated parent rather than the binding context.
	/// Default mode leaves the direction to the target property.
	/// </summary>
	private static Binding TemplateBinding(string path, BindingMode mode = BindingMode.Default) {
		return new Binding(path, mode, source: RelativeBindingSource.TemplatedParent);
	}

	/// <summary>
	/// Adds only a bottom gap below a section: 20 on Mac Catalyst and 24 on every other platform.
	/// </summary>
	private static Thickness SectionMargin() {
		return DeviceInfo.Platform == DevicePlatform.MacCatalyst
			? new Thickness(0, 0, 0, 20)
			: new Thickness(0, 0, 0, 24);
	}

	/// <summary>
	/// The text and the style both follow properties of the templated parent, so changing either
	/// one there updates the label.
	/// </summary>
	private static Label CreateLabel(string textPath, string stylePath) {
		var label = new Label();
		label.SetBinding(Label.TextProperty, TemplateBinding(textPath));
		label.SetBinding(VisualElement.StyleProperty, TemplateBinding(stylePath));
		return label;
	}

	/// <summary>
	/// Sets IsVisible when the parent's ResizeType matches the given value. The target type is
	/// VerticalStackLayout, so the trigger may only be attached to that type.
	/// </summary>
	private static DataTrigger CreateVisibilityTrigger(string resizeType, bool isVisible) {
		var trigger = new DataTrigger(typeof(VerticalStackLayout)) {
			Binding = TemplateBinding("ResizeType"),
			Value = resizeType
		};
		trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = isVisible });
		return trigger;
	}

	private sealed class ResizeTemplate {
		internal object LoadDataTemplate() {
			var root = new VerticalStackLayout { Padding = new Thickness(20) };

			root.Children.Add(CreateLabel("HeaderText", "ActualHeaderLabelStyle"));
			root.Children.Add(CreateLabel("ResizeTypeText", "ActualCaptionLabelStyle"));

			var resizeTypeComboBox = new RadComboBox { Margin = SectionMargin() };
			resizeTypeComboBox.SetBinding(RadComboBox.SelectedItemProperty, TemplateBinding("ResizeType"));
			// Lists every ResizeType value. The selection is bound to ResizeType, so choosing an
			// item is what switches the two sections below.
			resizeTypeComboBox.SetValue(RadComboBox.ItemsSourceProperty, System.Enum.GetValues<global::Telerik.Maui.Controls.ImageEditor.ResizeType>());
			root.Children.Add(resizeTypeComboBox);

			var pixelsLayout = new VerticalStackLayout { Margin = SectionMargin() };
			// Visible for Pixels and hidden for Percents. For any other value neither trigger
			// applies, so the default visibility remains.
			pixelsLayout.Triggers.Add(CreateVisibilityTrigger("Percents", false));
			pixelsLayout.Triggers.Add(CreateVisibilityTrigger("Pixels", true));

			// Two equal star columns, with captions in row 0 and inputs in row 1: width on the
			// left, height on the right.
			var sizeGrid = new Grid {
				ColumnDefinitions = {
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Star)
				},
				RowDefinitions = {
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto)
				},
				ColumnSpacing = 10,
				Margin = SectionMargin()
			};

			var widthLabel = CreateLabel("ResizeWidthText", "ActualCaptionLabelStyle");
			Grid.SetColumn(widthLabel, 0);
			Grid.SetRow(widthLabel, 0);
			sizeGrid.Children.Add(widthLabel);

			var widthInput = new RadNumericInput();
			Grid.SetColumn(widthInput, 0);
			Grid.SetRow(widthInput, 1);
			// A minimum of 0 keeps the input from offering negative widths.
			widthInput.SetValue(RadNumericInput.MinimumProperty, 0d);
			widthInput.SetBinding(RadNumericInput.ValueProperty, TemplateBinding("ResizeWidth"));
			sizeGrid.Children.Add(widthInput);

			var heightLabel = CreateLabel("ResizeHeightText", "ActualCaptionLabelStyle");
			Grid.SetColumn(heightLabel, 1);
			Grid.SetRow(heightLabel, 0);
			sizeGrid.Children.Add(heightLabel);

			var heightInput = new RadNumericInput();
			Grid.SetColumn(heightInput, 1);
			Grid.SetRow(heightInput, 1);
			heightInput.SetValue(RadNumericInput.MinimumProperty, 0d);
			heightInput.SetBinding(RadNumericInput.ValueProperty, TemplateBinding("ResizeHeight"));
			sizeGrid.Children.Add(heightInput);

			pixelsLayout.Children.Add(sizeGrid);

			var aspectRatioLayout = new HorizontalStackLayout { Spacing = 4 };
			var aspectRatioCheckBox = new RadCheckBox();
			aspectRatioCheckBox.SetBinding(RadCheckBox.IsCheckedProperty, TemplateBinding("IsAspectRatioLocked"));
			aspectRatioLayout.Children.Add(aspectRatioCheckBox);
			aspectRatioLayout.Children.Add(CreateLabel("AspectRatioLockedText", "ActualCaptionLabelStyle"));
			pixelsLayout.Children.Add(aspectRatioLayout);

			root.Children.Add(pixelsLayout);

			var percentsLayout = new VerticalStackLayout { Margin = SectionMargin() };
			// The reverse of the pixel section, so only one section shows for Pixels or Percents.
			percentsLayout.Triggers.Add(CreateVisibilityTrigger("Percents", true));
			percentsLayout.Triggers.Add(CreateVisibilityTrigger("Pixels", false));

			percentsLayout.Children.Add(CreateLabel("ResizeScaleText", "ActualCaptionLabelStyle"));

			var scaleSlider = new RadSlider();
			scaleSlider.SetBinding(RadSliderBase.MaximumProperty, TemplateBinding("ResizeScaleMaximum"));
			scaleSlider.SetBinding(RadSliderBase.MinimumProperty, TemplateBinding("ResizeScaleMinimum"));
			// The slider's range comes from the parent. Its value is TwoWay, so dragging writes
			// ResizeScale back to the parent.
			scaleSlider.SetBinding(RadSlider.ValueProperty, TemplateBinding("ResizeScale", BindingMode.TwoWay));
			percentsLayout.Children.Add(scaleSlider);

			root.Children.Add(percentsLayout);

			var buttonsGrid = new Grid {
				ColumnDefinitions = {
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto)
				},
				ColumnSpacing = DeviceInfo.Platform == DevicePlatform.MacCatalyst ? 8 : 4,
				HorizontalOptions = LayoutOptions.End
			};

			// On WinUI, apply goes in column 0 and cancel in column 1. Everywhere else the order
			// is reversed, and the grid is aligned to the end in both cases.
			bool isWinUI = DeviceInfo.Platform == DevicePlatform.WinUI;

			var cancelButton = new RadButton();
			Grid.SetColumn(cancelButton, isWinUI ? 1 : 0);
			cancelButton.SetBinding(Button.TextProperty, TemplateBinding("CancelText"));
			cancelButton.SetBinding(Button.CommandProperty, TemplateBinding("CancelCommand"));
			cancelButton.SetBinding(VisualElement.StyleProperty, TemplateBinding("ActualCancelButtonStyle"));
			buttonsGrid.Children.Add(cancelButton);

			var applyButton = new RadButton();
			Grid.SetColumn(applyButton, isWinUI ? 0 : 1);
			applyButton.SetBinding(Button.TextProperty, TemplateBinding("ApplyText"));
			applyButton.SetBinding(Button.CommandProperty, TemplateBinding("ApplyCommand"));
			applyButton.SetBinding(VisualElement.StyleProperty, TemplateBinding("ActualApplyButtonStyle"));
			buttonsGrid.Children.Add(applyButton);

			root.Children.Add(buttonsGrid);

			// Each call builds and returns a new, separate tree.
			return root;
		}
	}
}
