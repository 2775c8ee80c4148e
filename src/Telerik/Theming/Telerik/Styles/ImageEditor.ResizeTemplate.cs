/*
 * Builds, in code, the resize panel of an image editor template: a header, a selector that
 * switches between pixel and percent resizing, the input section for each mode, and Cancel and
 * Apply buttons. Every value and command comes from template bindings to the templated parent,
 * made by one shared helper. Data triggers on the ResizeType binding show the width and height
 * inputs or the scale slider, so changing the selector swaps the sections. Spacing and button
 * order change with the platform the app runs on.
 */
#pragma warning disable
namespace Telerik.Theming.Telerik.Styles
{
	public partial class ImageEditor : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class ResizeViewTemplate
		{
			/// <summary>
			/// Builds a new control tree on each call and returns its root as an object, ready for
			/// use as a data template's content.
			/// </summary>
			internal object LoadDataTemplate()
			{
				// Both platform checks run once here and then feed the section margins, the button
				// spacing and the button order below.
				var isMacCatalyst = global::Microsoft.Maui.Devices.DeviceInfo.Platform == global::Microsoft.Maui.Devices.DevicePlatform.MacCatalyst;
				var isWinUI = global::Microsoft.Maui.Devices.DeviceInfo.Platform == global::Microsoft.Maui.Devices.DevicePlatform.WinUI;

				// The 20-unit padding goes on all four sides of the whole panel.
				var layout = new global::Microsoft.Maui.Controls.VerticalStackLayout();
				layout.SetValue(global::Microsoft.Maui.Controls.Layout.PaddingProperty, new global::Microsoft.Maui.Thickness(20));

				var resizeCaption = new global::Microsoft.Maui.Controls.Label();
				resizeCaption.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, CreateTemplateBinding("HeaderText"));
				resizeCaption.SetBinding(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, CreateTemplateBinding("ActualHeaderLabelStyle"));
				layout.Children.Add(resizeCaption);

				var resizeTypeLabel = new global::Microsoft.Maui.Controls.Label();
				resizeTypeLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, CreateTemplateBinding("ResizeTypeText"));
				resizeTypeLabel.SetBinding(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, CreateTemplateBinding("ActualCaptionLabelStyle"));
				layout.Children.Add(resizeTypeLabel);

				var typeRadComboBox = new global::Telerik.Maui.Controls.RadComboBox();
				typeRadComboBox.SetBinding(global::Telerik.Maui.Controls.RadComboBox.SelectedItemProperty, CreateTemplateBinding("ResizeType"));
				typeRadComboBox.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, GetSectionMargin(isMacCatalyst));
				// The combo box offers exactly these two members. Its selection is bound to
				// ResizeType, which is the same value the visibility triggers below test.
				typeRadComboBox.SetValue(global::Telerik.Maui.Controls.RadComboBox.ItemsSourceProperty, new global::Telerik.Maui.Controls.ImageEditor.ResizeType[] { global::Telerik.Maui.Controls.ImageEditor.ResizeType.Pixels, global::Telerik.Maui.Controls.ImageEditor.ResizeType.Percents });
				layout.Children.Add(typeRadComboBox);

				// Holds the pixel inputs. The triggers hide this section for Percents and show it
				// for Pixels. If ResizeType matches neither name, no setter applies and the
				// section keeps its own IsVisible.
				var optionsLayout = new global::Microsoft.Maui.Controls.VerticalStackLayout();
				optionsLayout.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, GetSectionMargin(isMacCatalyst));
				optionsLayout.Triggers.Add(CreateVisibilityTrigger("Percents", false));
				optionsLayout.Triggers.Add(CreateVisibilityTrigger("Pixels", true));

				// Two rows and two columns: captions sit in row 0 and numeric inputs in row 1,
				// with width on the left and height on the right.
				var sizeLayout = new global::Microsoft.Maui.Controls.Grid();
				// Two star columns split the grid's width evenly after the 10-unit gap. For
				// example, 300 units of width gives 145 per column.
				sizeLayout.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star)));
				sizeLayout.SetValue(global::Microsoft.Maui.Controls.Grid.RowDefinitionsProperty, new global::Microsoft.Maui.Controls.RowDefinitionCollection(new global::Microsoft.Maui.Controls.RowDefinition(global::Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.RowDefinition(global::Microsoft.Maui.GridLength.Auto)));
				sizeLayout.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, 10d);
				// This grid also sits inside optionsLayout, which has its own section margin. Off
				// MacCatalyst, the aspect ratio row therefore starts 24 units below the inputs,
				// and the next section starts a further 24 below that row.
				sizeLayout.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, GetSectionMargin(isMacCatalyst));

				var resizeWidthLabel = new global::Microsoft.Maui.Controls.Label();
				resizeWidthLabel.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
				resizeWidthLabel.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
				resizeWidthLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, CreateTemplateBinding("ResizeWidthText"));
				resizeWidthLabel.SetBinding(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, CreateTemplateBinding("ActualCaptionLabelStyle"));
				sizeLayout.Children.Add(resizeWidthLabel);

				var widthNumeric = new global::Telerik.Maui.Controls.RadNumericInput();
				widthNumeric.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
				widthNumeric.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
				// A minimum of 0 keeps either input from going below zero. No maximum is set here.
				widthNumeric.SetValue(global::Telerik.Maui.Controls.RadNumericInput.MinimumProperty, 0d);
				widthNumeric.SetBinding(global::Telerik.Maui.Controls.RadNumericInput.ValueProperty, CreateTemplateBinding("ResizeWidth"));
				sizeLayout.Children.Add(widthNumeric);

				var resizeHeightLabel = new global::Microsoft.Maui.Controls.Label();
				resizeHeightLabel.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
				resizeHeightLabel.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
				resizeHeightLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, CreateTemplateBinding("ResizeHeightText"));
				resizeHeightLabel.SetBinding(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, CreateTemplateBinding("ActualCaptionLabelStyle"));
				sizeLayout.Children.Add(resizeHeightLabel);

				var heightNumeric = new global::Telerik.Maui.Controls.RadNumericInput();
				heightNumeric.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
				heightNumeric.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
				heightNumeric.SetValue(global::Telerik.Maui.Controls.RadNumericInput.MinimumProperty, 0d);
				heightNumeric.SetBinding(global::Telerik.Maui.Controls.RadNumericInput.ValueProperty, CreateTemplateBinding("ResizeHeight"));
				sizeLayout.Children.Add(heightNumeric);

				optionsLayout.Children.Add(sizeLayout);

				// Puts the aspect ratio checkbox and its caption on one line, 4 units apart. The
				// checkbox is bound to IsAspectRatioLocked.
				var arLayout = new global::Microsoft.Maui.Controls.HorizontalStackLayout();
				arLayout.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 4d);

				var aspectRatioCheckbox = new global::Telerik.Maui.Controls.RadCheckBox();
				aspectRatioCheckbox.SetBinding(global::Telerik.Maui.Controls.RadCheckBox.IsCheckedProperty, CreateTemplateBinding("IsAspectRatioLocked"));
				arLayout.Children.Add(aspectRatioCheckbox);

				var resizeLabel = new global::Microsoft.Maui.Controls.Label();
				resizeLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, CreateTemplateBinding("AspectRatioLockedText"));
				resizeLabel.SetBinding(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, CreateTemplateBinding("ActualCaptionLabelStyle"));
				arLayout.Children.Add(resizeLabel);

				optionsLayout.Children.Add(arLayout);
				layout.Children.Add(optionsLayout);

				// This section mirrors optionsLayout with the trigger values reversed: it shows
				// for Percents and hides for Pixels. So at most one of the two sections is visible
				// whenever ResizeType matches one of the names.
				var scaleLayout = new global::Microsoft.Maui.Controls.VerticalStackLayout();
				scaleLayout.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, GetSectionMargin(isMacCatalyst));
				scaleLayout.Triggers.Add(CreateVisibilityTrigger("Percents", true));
				scaleLayout.Triggers.Add(CreateVisibilityTrigger("Pixels", false));

				var resizeScaleLabel = new global::Microsoft.Maui.Controls.Label();
				resizeScaleLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, CreateTemplateBinding("ResizeScaleText"));
				resizeScaleLabel.SetBinding(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, CreateTemplateBinding("ActualCaptionLabelStyle"));
				scaleLayout.Children.Add(resizeScaleLabel);

				var scaleSlider = new global::Telerik.Maui.Controls.RadSlider();
				// The slider's range comes from the templated parent, so the allowed scale is set
				// there rather than in this template.
				scaleSlider.SetBinding(global::Telerik.Maui.Controls.RadSliderBase.MaximumProperty, CreateTemplateBinding("ResizeScaleMaximum"));
				scaleSlider.SetBinding(global::Telerik.Maui.Controls.RadSliderBase.MinimumProperty, CreateTemplateBinding("ResizeScaleMinimum"));
				// The slider's value flows both ways between ResizeScale and the slider; dragging it
				// writes back through this binding.
				scaleSlider.SetBinding(global::Telerik.Maui.Controls.RadSlider.ValueProperty, CreateTemplateBinding("ResizeScale", global::Microsoft.Maui.Controls.BindingMode.TwoWay));
				scaleLayout.Children.Add(scaleSlider);

				layout.Children.Add(scaleLayout);

				// Two Auto columns size each button to its content. HorizontalOptions End pushes
				// the pair to the trailing edge of the panel.
				var actionsLayout = new global::Microsoft.Maui.Controls.Grid();
				actionsLayout.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto)));
				// The gap between the buttons is 8 units on MacCatalyst and 4 elsewhere.
				actionsLayout.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, isMacCatalyst ? 8d : 4d);
				actionsLayout.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);

				var cancel = new global::Telerik.Maui.Controls.RadButton();
				// On WinUI the columns are swapped, so Apply is drawn left of Cancel. On other
				// platforms Cancel comes first and Apply is last at the trailing edge.
				cancel.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, isWinUI ? 1 : 0);
				cancel.SetBinding(global::Microsoft.Maui.Controls.Button.TextProperty, CreateTemplateBinding("CancelText"));
				cancel.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, CreateTemplateBinding("CancelCommand"));
				cancel.SetBinding(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, CreateTemplateBinding("ActualCancelButtonStyle"));
				actionsLayout.Children.Add(cancel);

				var apply = new global::Telerik.Maui.Controls.RadButton();
				// This column is always the other one from Cancel's, so the two buttons never
				// share a cell.
				apply.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, isWinUI ? 0 : 1);
				apply.SetBinding(global::Microsoft.Maui.Controls.Button.TextProperty, CreateTemplateBinding("ApplyText"));
				apply.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, CreateTemplateBinding("ApplyCommand"));
				apply.SetBinding(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, CreateTemplateBinding("ActualApplyButtonStyle"));
				actionsLayout.Children.Add(apply);

				layout.Children.Add(actionsLayout);

				// Children are added in order, so the panel reads top to bottom: header, type
				// caption, selector, pixel section, scale section, buttons.
				return layout;
			}

			/// <summary>
			/// Returns a bottom-only margin, 20 units on MacCatalyst and 24 elsewhere. Every
			/// section that uses it shares the same vertical rhythm.
			/// </summary>
			private static global::Microsoft.Maui.Thickness GetSectionMargin(bool isMacCatalyst)
			{
				return isMacCatalyst ? new global::Microsoft.Maui.Thickness(0, 0, 0, 20) : new global::Microsoft.Maui.Thickness(0, 0, 0, 24);
			}

			/// <summary>
			/// The mode defaults to BindingMode.Default, so each target property's own default
			/// direction applies. Only the scale slider passes an explicit mode.
			/// </summary>
			private static global::Microsoft.Maui.Controls.BindingBase CreateTemplateBinding(string path, global::Microsoft.Maui.Controls.BindingMode mode = global::Microsoft.Maui.Controls.BindingMode.Default)
			{
				var extension = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension { Path = path, Mode = mode };
				// Builds the binding through the TemplateBindingExtension markup extension, the
				// same object XAML uses for TemplateBinding, and passes no service provider.
				return ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)extension).ProvideValue(null);
			}

			/// <summary>
			/// Makes one DataTrigger that sets IsVisible to isVisible while ResizeType equals the
			/// given name. Each section adds two of these, one per mode, with opposite values.
			/// </summary>
			private static global::Microsoft.Maui.Controls.DataTrigger CreateVisibilityTrigger(string resizeType, bool isVisible)
			{
				// The trigger's target type is VerticalStackLayout, which matches both sections
				// that use it. Any other element type would not match this trigger.
				var targetTrigger = new global::Microsoft.Maui.Controls.DataTrigger(typeof(global::Microsoft.Maui.Controls.VerticalStackLayout));
				targetTrigger.Binding = CreateTemplateBinding("ResizeType");
				// The comparison value is given as the enum member's name, not as the enum value
				// itself.
				targetTrigger.Value = resizeType;
				targetTrigger.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, Value = isVisible });
				return targetTrigger;
			}
		}
	}
}
#pragma warning restore
