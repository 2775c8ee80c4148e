/*
 * Builds a picker frame for the Chat theme in code. A bordered container holds a three-row grid: a
 * header label on top, a ContentPresenter in the middle, and a footer with Cancel and Ok buttons
 * at the bottom. Text, visibility and commands are bound to the templated parent, while colors and
 * button styles are dynamic resources, so theme changes reach the tree after it is built. Both
 * converters are read from the dictionary in root, so those keys must be present before
 * LoadDataTemplate runs.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles {
    
    
    public partial class Chat : ResourceDictionary {
        
        private sealed partial class PickerFrameTemplate {
            
            internal object LoadDataTemplate() {
                // A missing converter key fails here, before any element is created.
                var resources = (ResourceDictionary)root;
                var stringToBoolConverter = (IValueConverter)resources["ChatStringToBoolConverter"];
                var isFooterVisibleConverter = (IMultiValueConverter)resources["ChatIsFooterVisibleConverter"];

                var headerLabel = new Label { StyleId = "PART_HeaderLabel" };
                var header = new RadBorder { StyleId = "PART_Header" };
                var contentPresenter = new ContentPresenter();
                var cancelButton = new RadButton { StyleId = "PART_CancelButton" };
                var okButton = new RadButton { StyleId = "PART_OkButton" };
                var buttonsGrid = new Grid();
                var footer = new RadBorder { StyleId = "PART_Footer" };
                var layoutGrid = new Grid();
                var container = new RadBorder();

                // The name scope sits on the returned container, and each name matches its
                // StyleId, so the parts can be looked up by name from the template root.
                var nameScope = new NameScope();
                NameScope.SetNameScope(container, nameScope);
                INameScope scope = nameScope;
                scope.RegisterName("PART_Header", header);
                scope.RegisterName("PART_HeaderLabel", headerLabel);
                scope.RegisterName("PART_Footer", footer);
                scope.RegisterName("PART_CancelButton", cancelButton);
                scope.RegisterName("PART_OkButton", okButton);

                container.SetDynamicResource(VisualElement.BackgroundColorProperty, "RadAppSurfaceColor");
                container.SetDynamicResource(RadBorder.BorderColorProperty, "RadBorderColor");
                container.BorderThickness = new Thickness(1);
                // On desktop the frame sizes to its content from the left instead of stretching
                // across the chat width.
                container.HorizontalOptions = DeviceInfo.Idiom == DeviceIdiom.Desktop ? LayoutOptions.Start : LayoutOptions.Fill;
                // The bottom margin is 12 on WinUI and 10 on every other platform.
                container.Margin = DeviceInfo.Platform == DevicePlatform.WinUI ? new Thickness(0, 0, 0, 12) : new Thickness(0, 0, 0, 10);

                // The header and footer rows size to their content, and the presenter row takes
                // whatever height is left.
                layoutGrid.RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(GridLength.Auto));

                // When HeaderText converts to false, the whole header border collapses, along with
                // its bottom divider line.
                header.SetBinding(VisualElement.IsVisibleProperty, TemplateBinding("HeaderText", stringToBoolConverter));
                header.SetDynamicResource(RadBorder.BorderColorProperty, "RadBorderColor");
                header.BorderThickness = new Thickness(0, 0, 0, 1);
                // Each Thickness here is horizontal then vertical, so Android gets 16 left and
                // right and 15 top and bottom. Platforms not listed keep the default padding.
                if (DeviceInfo.Platform == DevicePlatform.Android) {
                    header.Padding = new Thickness(16, 15);
                }
                else if (DeviceInfo.Platform == DevicePlatform.iOS) {
                    header.Padding = new Thickness(16, 13.5);
                }
                else if (DeviceInfo.Platform == DevicePlatform.MacCatalyst) {
                    header.Padding = new Thickness(6, 7.5);
                }
                else if (DeviceInfo.Platform == DevicePlatform.WinUI) {
                    header.Padding = new Thickness(16, 14);
                }

                headerLabel.SetBinding(Label.TextProperty, TemplateBinding("HeaderText"));
                headerLabel.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");
                headerLabel.LineBreakMode = LineBreakMode.WordWrap;
                // The label repeats the header's visibility binding, so it hides together with its
                // border.
                headerLabel.SetBinding(VisualElement.IsVisibleProperty, TemplateBinding("HeaderText", stringToBoolConverter));
                header.Content = headerLabel;
                layoutGrid.Children.Add(header);

                Grid.SetRow(contentPresenter, 1);
                layoutGrid.Children.Add(contentPresenter);

                Grid.SetRow(footer, 2);
                footer.SetDynamicResource(RadBorder.BorderColorProperty, "RadBorderColor");
                footer.BorderThickness = new Thickness(0, 1, 0, 0);
                footer.Padding = new Thickness(8);
                // The converter receives the Cancel flag first and the Ok flag second. It decides
                // whether the footer and its top divider show at all.
                var footerVisibility = new MultiBinding { Converter = isFooterVisibleConverter };
                footerVisibility.Bindings.Add(new Binding("IsCancelButtonVisible", source: RelativeBindingSource.TemplatedParent));
                footerVisibility.Bindings.Add(new Binding("IsOkButtonVisible", source: RelativeBindingSource.TemplatedParent));
                footer.SetBinding(VisualElement.IsVisibleProperty, footerVisibility);

                // The two equal star columns give each button half of the footer width, less the
                // 4-unit spacing between them.
                buttonsGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Star));
                buttonsGrid.ColumnSpacing = 4;

                cancelButton.Text = "Cancel";
                cancelButton.SetBinding(VisualElement.IsVisibleProperty, TemplateBinding("IsCancelButtonVisible"));
                cancelButton.SetDynamicResource(VisualElement.StyleProperty, "RadButtonStyle");
                // The button runs whatever ActualCancelCommand resolves to on the templated
                // parent.
                cancelButton.SetBinding(Button.CommandProperty, TemplateBinding("ActualCancelCommand"));
                cancelButton.AutomationId = "RadChatPickerCancelButton";
                buttonsGrid.Children.Add(cancelButton);

                // Ok goes in the second column. Cancel stays in column 0 by default.
                Grid.SetColumn(okButton, 1);
                okButton.Text = "Ok";
                okButton.SetBinding(VisualElement.IsVisibleProperty, TemplateBinding("IsOkButtonVisible"));
                okButton.SetDynamicResource(VisualElement.StyleProperty, "RadPrimaryButtonStyle");
                okButton.SetBinding(Button.CommandProperty, TemplateBinding("ActualOkCommand"));
                okButton.AutomationId = "RadChatPickerOkButton";
                buttonsGrid.Children.Add(okButton);

                footer.Content = buttonsGrid;
                layoutGrid.Children.Add(footer);
                container.Content = layoutGrid;
                return container;

                // Every TemplateBinding reads from the templated parent. The converter stays null
                // unless one is passed.
                static Binding TemplateBinding(string path, IValueConverter converter = null) =>
                    new Binding(path, converter: converter, source: RelativeBindingSource.TemplatedParent);
            }
        }
    }
}
