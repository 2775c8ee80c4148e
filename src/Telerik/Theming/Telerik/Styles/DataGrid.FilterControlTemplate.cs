using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;
using DistinctValuesFilterView = Telerik.Maui.Controls.DataGrid.DataGridDistinctValuesFilterView;

namespace Telerik.Theming.Telerik.Styles {
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary {
        private sealed partial class FilterControlTemplate {
            /// <summary>
            /// Builds a new element tree on every call, so no control is shared between template
            /// instances.
            /// </summary>
            internal object LoadDataTemplate() {
                var rootBorder = new RadBorder();
                rootBorder.SetValue(VisualElement.StyleProperty, FindResource("DataGridFilterControlRootBorderStyle"));
                // Only Mac Catalyst and WinUI get a fixed width. On Android and iOS both values
                // are null, so nothing is set and the width comes from the style or the layout.
                SetPlatformValue(rootBorder, VisualElement.WidthRequestProperty, macCatalyst: 300d, winUI: 232d);

                var rootGrid = new Grid();
                // The star row holds the scroll view and takes whatever height is left. The two
                // auto rows size to the bottom separator and the button bar.
                rootGrid.RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto));

                var scrollContent = new VerticalStackLayout();

                var distinctValuesView = new DistinctValuesFilterView();
                distinctValuesView.SetBinding(DistinctValuesFilterView.DistinctValuesProperty, TemplateBinding("DistinctValues"));
                // Visibility is driven by the same DistinctValues path through the converter, so
                // no separate flag has to be kept in sync.
                distinctValuesView.SetBinding(VisualElement.IsVisibleProperty,
                    TemplateBinding("DistinctValues", converter: (IValueConverter)FindResource("NullOrEmptyToBoolConverter")));
                distinctValuesView.Margin = new Thickness(8);
                scrollContent.Children.Add(distinctValuesView);

                // The separators only appear on Android and iOS. Desktop platforms show the
                // sections without them.
                if (IsAndroidOrIos()) {
                    var separator = new RadBorder();
                    separator.SetValue(VisualElement.StyleProperty, FindResource("DataGridHorizontalLineSeparatorStyle"));
                    scrollContent.Children.Add(separator);
                }

                var conditionsLayout = new VerticalStackLayout {
                    Margin = new Thickness(8),
                    Spacing = 8,
                };

                var captionLabel = new Label();
                captionLabel.SetValue(Label.TextProperty, Localize("DataGrid_Filter_ShowRowsWithValueThat"));
                captionLabel.SetValue(VisualElement.StyleProperty, FindResource("DataGridFilterControlLabelStyle"));
                conditionsLayout.Children.Add(captionLabel);

                conditionsLayout.Children.Add(CreateOperatorComboBox("FirstDescriptorOperator"));
                conditionsLayout.Children.Add(CreateValueGrid("FirstDescriptorValue", "IsFirstDescriptorCaseSensitive"));

                // Mobile binds the logical operator by index (LogicalOperatorIndex), while desktop
                // binds it by item (LogicalOperator). The templated parent must keep both
                // properties consistent.
                if (IsAndroidOrIos()) {
                    var logicalSegments = new RadSegmentedControl();
                    logicalSegments.SetBinding(RadSegmentedControl.ItemsSourceProperty, TemplateBinding("LogicalOperators"));
                    logicalSegments.SetBinding(RadSegmentedControl.SelectedIndexProperty, TemplateBinding("LogicalOperatorIndex", BindingMode.TwoWay));
                    conditionsLayout.Children.Add(logicalSegments);
                } else if (DeviceInfo.Platform == DevicePlatform.MacCatalyst || DeviceInfo.Platform == DevicePlatform.WinUI) {
                    var logicalComboBox = new RadComboBox();
                    logicalComboBox.SetBinding(RadComboBox.ItemsSourceProperty, TemplateBinding("LogicalOperators"));
                    logicalComboBox.SetBinding(RadComboBox.SelectedItemProperty, TemplateBinding("LogicalOperator", BindingMode.TwoWay));
                    logicalComboBox.SetValue(RadComboBox.IsClearButtonVisibleProperty, false);
                    SetPlatformValue(logicalComboBox, RadComboBox.DropDownHeightProperty, macCatalyst: 44d, winUI: 80d);
                    logicalComboBox.Margin = new Thickness(0, 4);
                    conditionsLayout.Children.Add(logicalComboBox);
                }

                conditionsLayout.Children.Add(CreateOperatorComboBox("SecondDescriptorOperator"));
                conditionsLayout.Children.Add(CreateValueGrid("SecondDescriptorValue", "IsSecondDescriptorCaseSensitive"));

                scrollContent.Children.Add(conditionsLayout);
                var scrollView = new ScrollView { Content = scrollContent };
                // No row is set, so the scroll view sits in the default row 0.
                rootGrid.Children.Add(scrollView);

                var closeButton = new RadButton();
                closeButton.SetBinding(Button.CommandProperty, TemplateBinding("CloseCommand"));
                closeButton.Text = "\uE84E";
                closeButton.SetValue(VisualElement.StyleProperty, FindResource("DataGridIconButtonStyle"));
                closeButton.Margin = new Thickness(0, 8, 8, 8);
                closeButton.HorizontalOptions = LayoutOptions.End;
                closeButton.VerticalOptions = LayoutOptions.Start;
                // The close button also lands in row 0 and overlaps the top-right of the scroll
                // view. It is added after the scroll view, so it draws on top. Adding it first
                // would hide it under the scrolled content.
                rootGrid.Children.Add(closeButton);

                if (IsAndroidOrIos()) {
                    var bottomSeparator = new RadBorder();
                    // Row 1 is auto-sized. On desktop nothing is placed in it, so it collapses to
                    // zero height.
                    Grid.SetRow(bottomSeparator, 1);
                    bottomSeparator.SetValue(VisualElement.StyleProperty, FindResource("DataGridHorizontalLineSeparatorStyle"));
                    rootGrid.Children.Add(bottomSeparator);
                }

                var buttonsGrid = new Grid();
                Grid.SetRow(buttonsGrid, 2);
                buttonsGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Star));
                buttonsGrid.ColumnSpacing = 8;
                buttonsGrid.Margin = new Thickness(0, 8, 0, 0);
                buttonsGrid.Padding = new Thickness(8);

                var resetButton = new RadButton();
                resetButton.SetValue(Button.TextProperty, Localize("DataGrid_Filter_ResetFilter"));
                resetButton.SetBinding(Button.CommandProperty, TemplateBinding("ResetFilterCommand"));
                // These button styles are dynamic resources, so they follow later changes to the
                // key. The styles looked up through FindResource are resolved once and throw if
                // the key is missing.
                resetButton.SetDynamicResource(VisualElement.StyleProperty, "RadButtonStyle");
                buttonsGrid.Children.Add(resetButton);

                var applyButton = new RadButton();
                Grid.SetColumn(applyButton, 1);
                applyButton.SetValue(Button.TextProperty, Localize("DataGrid_Filter_ApplyFilter"));
                applyButton.SetBinding(Button.CommandProperty, TemplateBinding("ApplyFilterCommand"));
                applyButton.SetDynamicResource(VisualElement.StyleProperty, "RadPrimaryButtonStyle");
                buttonsGrid.Children.Add(applyButton);

                rootGrid.Children.Add(buttonsGrid);
                rootBorder.SetValue(ContentView.ContentProperty, rootGrid);
                return rootBorder;
            }

            private RadComboBox CreateOperatorComboBox(string selectedOperatorPath) {
                var comboBox = new RadComboBox();
                comboBox.SetBinding(RadComboBox.ItemsSourceProperty, TemplateBinding("DescriptorOperators"));
                // TwoWay binding writes the picked operator back to the templated parent.
                comboBox.SetBinding(RadComboBox.SelectedItemProperty, TemplateBinding(selectedOperatorPath, BindingMode.TwoWay));
                comboBox.SetValue(RadComboBox.IsClearButtonVisibleProperty, false);
                SetPlatformValue(comboBox, RadComboBox.DropDownHeightProperty, macCatalyst: 132d, winUI: 240d);
                return comboBox;
            }

            private Grid CreateValueGrid(string valuePath, string caseSensitivePath) {
                var grid = new Grid();
                grid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto));
                // Example: column spacing is 8 on Android, 10 on iOS, and 5 elsewhere. Padding is
                // (0,8) on iOS and (0,4) everywhere else.
                SetPlatformValue(grid, Grid.ColumnSpacingProperty, defaultValue: 5d, android: 8d, iOS: 10d);
                SetPlatformValue(grid, Layout.PaddingProperty, defaultValue: new Thickness(0, 4), iOS: new Thickness(0, 8));

                var entry = new RadEntry();
                entry.SetBinding(RadEntry.TextProperty, TemplateBinding(valuePath, BindingMode.TwoWay));
                entry.SetValue(RadEntry.PlaceholderProperty, Localize("DataGrid_FilterWatermarkText"));
                entry.SetValue(RadEntry.ReserveSpaceForErrorViewProperty, false);
                grid.Children.Add(entry);

                var matchCaseButton = new RadToggleButton();
                Grid.SetColumn(matchCaseButton, 1);
                matchCaseButton.SetBinding(RadToggleButton.IsToggledProperty, TemplateBinding(caseSensitivePath));
                matchCaseButton.SetValue(RadButtonBase.StyleProperty, FindResource("DataGridMatchCaseButtonStyle"));
                matchCaseButton.HorizontalOptions = LayoutOptions.End;
                matchCaseButton.VerticalOptions = LayoutOptions.Center;
                grid.Children.Add(matchCaseButton);

                return grid;
            }

            /// <summary>
            /// The owning dictionary is checked first, then application resources. A missing key
            /// throws while the template is being built instead of leaving the style unset.
            /// </summary>
            private object FindResource(string key) {
                if (root is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var value))
                    return value;
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            /// <summary>
            /// The source is the templated parent, so paths resolve against the control using the
            /// template, not against its BindingContext.
            /// </summary>
            private static Binding TemplateBinding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null) {
                return new Binding(path, mode, converter, source: RelativeBindingSource.TemplatedParent);
            }

            private static object Localize(string key) {
                return ((IMarkupExtension)new LocalizeExtension { Text = key }).ProvideValue(null);
            }

            private static bool IsAndroidOrIos() {
                return DeviceInfo.Platform == DevicePlatform.Android || DeviceInfo.Platform == DevicePlatform.iOS;
            }

            /// <summary>
            /// The value for the current platform wins. A null value falls back to defaultValue. If
            /// both are null, the property is left untouched and keeps its style or default value.
            /// </summary>
            private static void SetPlatformValue(BindableObject target, BindableProperty property, object defaultValue = null, object android = null, object iOS = null, object macCatalyst = null, object winUI = null) {
                var platform = DeviceInfo.Platform;
                object value = platform == DevicePlatform.Android ? android
                    : platform == DevicePlatform.iOS ? iOS
                    : platform == DevicePlatform.MacCatalyst ? macCatalyst
                    : platform == DevicePlatform.WinUI ? winUI
                    : null;
                value ??= defaultValue;
                if (value != null)
                    target.SetValue(property, value);
            }
        }
    }
}
