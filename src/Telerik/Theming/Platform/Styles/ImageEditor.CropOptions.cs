/*
 * Builds in code the visual tree of a crop dialog: a vertical stack holding a header label, a
 * caption label, a combo box of crop operations and a right-aligned pair of cancel and apply
 * buttons. Every text, style, item list, selection and command is bound to the templated parent,
 * so the control using this template supplies all content and behavior. Margins, spacing and
 * button order are chosen per platform from two flags read at the start.
 */
#nullable disable
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles
{
  public partial class ImageEditor : global::Microsoft.Maui.Controls.ResourceDictionary
  {
    private sealed partial class CropDialogTemplate
    {
      internal object LoadDataTemplate()
      {
        // Both flags are read once and reused below for the combo box margin, the column spacing
        // and the button column order.
        bool isMacCatalyst = DeviceInfo.Platform == DevicePlatform.MacCatalyst;
        bool isWinUI = DeviceInfo.Platform == DevicePlatform.WinUI;

        var stackLayout = new VerticalStackLayout
        {
          Padding = new Thickness(20)
        };

        var headerLabel = new Label();
        // These bindings resolve against the control this template is applied to, not against the
        // element's binding context.
        headerLabel.SetBinding(Label.TextProperty, new Binding("HeaderText", source: RelativeBindingSource.TemplatedParent));
        headerLabel.SetBinding(VisualElement.StyleProperty, new Binding("ActualHeaderLabelStyle", source: RelativeBindingSource.TemplatedParent));
        stackLayout.Children.Add(headerLabel);

        var captionLabel = new Label();
        captionLabel.SetBinding(Label.TextProperty, new Binding("CropOperationText", source: RelativeBindingSource.TemplatedParent));
        captionLabel.SetBinding(VisualElement.StyleProperty, new Binding("ActualCaptionLabelStyle", source: RelativeBindingSource.TemplatedParent));
        stackLayout.Children.Add(captionLabel);

        var cropOperatorsComboBox = new RadComboBox();
        cropOperatorsComboBox.SetBinding(RadComboBox.ItemsSourceProperty, new Binding("CropOperations", source: RelativeBindingSource.TemplatedParent));
        cropOperatorsComboBox.SetBinding(RadComboBox.SelectedItemProperty, new Binding("SelectedCropOperation", source: RelativeBindingSource.TemplatedParent));
        // Mac Catalyst gets a bottom margin of 20 and other platforms 24, the gap between the
        // combo box and the buttons.
        cropOperatorsComboBox.Margin = isMacCatalyst ? new Thickness(0, 0, 0, 20) : new Thickness(0, 0, 0, 24);
        stackLayout.Children.Add(cropOperatorsComboBox);

        // The two Auto columns size to each button's content, and End alignment pushes the pair to
        // the right edge.
        var buttonsGrid = new Grid
        {
          ColumnDefinitions = new ColumnDefinitionCollection(
            new ColumnDefinition(GridLength.Auto),
            new ColumnDefinition(GridLength.Auto)),
          ColumnSpacing = isMacCatalyst ? 8 : 4,
          HorizontalOptions = LayoutOptions.End
        };

        var cancelButton = new RadButton();
        // On WinUI cancel sits in column 1 and apply in column 0, so apply comes first; elsewhere
        // cancel is on the left.
        Grid.SetColumn(cancelButton, isWinUI ? 1 : 0);
        cancelButton.SetBinding(Button.TextProperty, new Binding("CancelText", source: RelativeBindingSource.TemplatedParent));
        cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelCommand", source: RelativeBindingSource.TemplatedParent));
        cancelButton.SetBinding(VisualElement.StyleProperty, new Binding("ActualCancelButtonStyle", source: RelativeBindingSource.TemplatedParent));
        buttonsGrid.Children.Add(cancelButton);

        var okButton = new RadButton();
        Grid.SetColumn(okButton, isWinUI ? 0 : 1);
        okButton.SetBinding(Button.TextProperty, new Binding("ApplyText", source: RelativeBindingSource.TemplatedParent));
        okButton.SetBinding(Button.CommandProperty, new Binding("ApplyCommand", source: RelativeBindingSource.TemplatedParent));
        okButton.SetBinding(VisualElement.StyleProperty, new Binding("ActualApplyButtonStyle", source: RelativeBindingSource.TemplatedParent));
        buttonsGrid.Children.Add(okButton);

        stackLayout.Children.Add(buttonsGrid);
        // Each call builds new controls, so no two dialogs share elements.
        return stackLayout;
      }
    }
  }
}
