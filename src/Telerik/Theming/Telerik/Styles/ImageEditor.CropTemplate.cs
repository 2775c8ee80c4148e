/*
 * Builds, in code, the image editor's crop panel: a padded grid holding a header label, a caption,
 * a combo box of crop operations and a right-aligned pair of cancel and apply buttons. Texts,
 * styles, items, selection and commands all come from the templated parent through
 * TemplateBinding, so that parent must expose those property names. Only spacing and button order
 * depend on the platform.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

namespace Telerik.Theming.Telerik.Styles;

public partial class ImageEditor : ResourceDictionary
{
	private sealed partial class CropViewTemplate
	{
		/// <summary>
		/// Each call builds and returns a new, unshared tree.
		/// </summary>
		internal object LoadDataTemplate()
		{
			bool isMacCatalyst = DeviceInfo.Platform == DevicePlatform.MacCatalyst;
			bool isWinUI = DeviceInfo.Platform == DevicePlatform.WinUI;

			// Five auto-sized rows are declared, but row 1 gets no child and so takes no height,
			// leaving the header in row 0 directly above the caption in row 2.
			var root = new Grid
			{
				RowDefinitions = new RowDefinitionCollection(
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto)),
				Padding = new Thickness(20)
			};

			var headerLabel = new Label();
			headerLabel.SetBinding(Label.TextProperty, TemplateBinding("HeaderText"));
			headerLabel.SetBinding(VisualElement.StyleProperty, TemplateBinding("ActualHeaderLabelStyle"));
			root.Children.Add(headerLabel);

			var captionLabel = new Label();
			Grid.SetRow(captionLabel, 2);
			captionLabel.SetBinding(Label.TextProperty, TemplateBinding("CropOperationText"));
			captionLabel.SetBinding(VisualElement.StyleProperty, TemplateBinding("ActualCaptionLabelStyle"));
			root.Children.Add(captionLabel);

			var cropOperationsComboBox = new global::Telerik.Maui.Controls.RadComboBox();
			Grid.SetRow(cropOperationsComboBox, 3);
			cropOperationsComboBox.SetBinding(global::Telerik.Maui.Controls.RadComboBox.ItemsSourceProperty, TemplateBinding("CropOperations"));
			cropOperationsComboBox.SetBinding(global::Telerik.Maui.Controls.RadComboBox.SelectedItemProperty, TemplateBinding("SelectedCropOperation"));
			// Mac Catalyst gets a 20-unit gap below the combo box and other platforms get 24.
			cropOperationsComboBox.Margin = isMacCatalyst ? new Thickness(0, 0, 0, 20) : new Thickness(0, 0, 0, 24);
			root.Children.Add(cropOperationsComboBox);

			var buttonsGrid = new Grid
			{
				ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto)),
				ColumnSpacing = isMacCatalyst ? 8 : 4,
				HorizontalOptions = LayoutOptions.End
			};
			Grid.SetRow(buttonsGrid, 4);

			var cancelButton = new global::Telerik.Maui.Controls.RadButton();
			// On WinUI cancel takes column 1 and apply takes column 0, so apply sits on the left;
			// elsewhere cancel is left of apply.
			Grid.SetColumn(cancelButton, isWinUI ? 1 : 0);
			cancelButton.SetBinding(Button.TextProperty, TemplateBinding("CancelText"));
			cancelButton.SetBinding(Button.CommandProperty, TemplateBinding("CancelCommand"));
			cancelButton.SetBinding(VisualElement.StyleProperty, TemplateBinding("ActualCancelButtonStyle"));
			buttonsGrid.Children.Add(cancelButton);

			var applyButton = new global::Telerik.Maui.Controls.RadButton();
			Grid.SetColumn(applyButton, isWinUI ? 0 : 1);
			applyButton.SetBinding(Button.TextProperty, TemplateBinding("ApplyText"));
			applyButton.SetBinding(Button.CommandProperty, TemplateBinding("ApplyCommand"));
			applyButton.SetBinding(VisualElement.StyleProperty, TemplateBinding("ActualApplyButtonStyle"));
			buttonsGrid.Children.Add(applyButton);

			root.Children.Add(buttonsGrid);

			return root;
		}

		/// <summary>
		/// Paths resolve by name at run time, so a misspelled name does not fail to compile and
		/// leaves the target property at its default.
		/// </summary>
		private static Binding TemplateBinding(string path)
		{
			return new Binding(path, source: RelativeBindingSource.TemplatedParent);
		}
	}
}
