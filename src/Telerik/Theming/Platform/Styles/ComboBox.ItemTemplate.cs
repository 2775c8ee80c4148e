/*
 * Builds, in code, the view for each item in a combo box drop-down, and varies its sizes, borders,
 * paddings and visual states by device platform. LoadDataTemplate reads the platform once and
 * creates a RadComboBoxItem with its own name scope. It registers named children in that scope so
 * that visual-state setters with a TargetName can reach them. The item's content is a single label
 * on Android and, on other platforms, a grid holding a selection marker and a label. The labels
 * get their data through bindings that walk up to the nearest RadComboBox, while the marker's
 * visibility follows the item's own IsSelected. Only MacCatalyst and WinUI get visual states,
 * built by the static helpers at the end.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Telerik.Maui;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles
{
    public partial class ComboBox : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class ItemTemplate
        {
            /// <summary>
            /// Each call creates a new item with new children, so no view is shared between items;
            /// the item is returned typed as object.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Read once here; every platform branch below compares against this value.
                var platform = DeviceInfo.Platform;

                var item = new RadComboBoxItem();
                // The name scope is attached to the item, so the names registered below are scoped
                // per item and the state setters targeting "label" and "selectionTick" resolve
                // within this item only.
                var nameScope = new NameScope();
                NameScope.SetNameScope(item, nameScope);

                // The minimum width follows the Width of the nearest RadItemsControl ancestor, so
                // each row is at least as wide as the list that holds it.
                item.SetBinding(VisualElement.MinimumWidthRequestProperty,
                    new Binding("Width", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadItemsControl))));
                item.SetDynamicResource(VisualElement.BackgroundColorProperty, "RadComboBoxItemSelectedBackgroundColor");
                item.SetDynamicResource(RadBorder.BorderColorProperty, "InputDropDownItemBorderColor");

                Thickness borderThickness;
                // iOS gets a 1-unit line along the bottom edge only, WinUI a 2-unit border on all
                // sides, and every other platform no border.
                if (platform == DevicePlatform.iOS)
                    borderThickness = new Thickness(0, 0, 0, 1);
                else if (platform == DevicePlatform.WinUI)
                    borderThickness = new Thickness(2);
                else
                    borderThickness = new Thickness(0);
                item.SetValue(RadBorder.BorderThicknessProperty, borderThickness);

                Thickness cornerRadius;
                // Set as a Thickness, the same type the MacCatalyst state setter uses; 6 here
                // matches the 6 that setter applies on hover.
                if (platform == DevicePlatform.MacCatalyst)
                    cornerRadius = new Thickness(6);
                else if (platform == DevicePlatform.WinUI)
                    cornerRadius = new Thickness(4);
                else
                    cornerRadius = new Thickness(0);
                item.SetValue(RadBorder.CornerRadiusProperty, cornerRadius);

                VisualStateGroupList visualStateGroups;
                // Other platforms get an empty list rather than none, so the property always holds
                // a list.
                if (platform == DevicePlatform.MacCatalyst)
                    visualStateGroups = CreateMacCatalystVisualStates();
                else if (platform == DevicePlatform.WinUI)
                    visualStateGroups = CreateWinUIVisualStates();
                else
                    visualStateGroups = new VisualStateGroupList();
                item.SetValue(VisualStateManager.VisualStateGroupsProperty, visualStateGroups);

                var selectionTick = new Label
                {
                    FontFamily = TelerikFont.Name,
                    Text = TelerikFont.IconTick,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    StyleId = "selectionTick",
                };
                // Only iOS and MacCatalyst override the tick's size and left padding; WinUI shows
                // the bar instead, and Android shows neither.
                if (platform == DevicePlatform.iOS)
                {
                    selectionTick.FontSize = 17;
                    selectionTick.Padding = new Thickness(8, 0, 0, 0);
                }
                else if (platform == DevicePlatform.MacCatalyst)
                {
                    selectionTick.FontSize = 13;
                    selectionTick.Padding = new Thickness(4, 0, 0, 0);
                }
                // Registered so the MacCatalyst hover and highlighted states can recolor the tick
                // by name.
                selectionTick.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");
                ((INameScope)nameScope).RegisterName("selectionTick", selectionTick);

                // A 3-unit-wide bar inset 8 units from the top and bottom; its corner radius of
                // 1.5 is half its width, which rounds its ends fully.
                var selectionIndicator = new RadBorder
                {
                    WidthRequest = 3,
                    Margin = new Thickness(0, 8),
                    HorizontalOptions = LayoutOptions.Start,
                };
                selectionIndicator.SetDynamicResource(VisualElement.BackgroundColorProperty, "RadPrimaryColor");
                selectionIndicator.SetValue(RadBorder.CornerRadiusProperty, new Thickness(1.5));

                // WinUI shows the bar and all other platforms the tick; only the chosen view is
                // bound and placed in the grid.
                View selectionView = platform == DevicePlatform.WinUI ? selectionIndicator : selectionTick;
                // The source is the item itself, so the marker is visible only while this item is
                // selected.
                selectionView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected", source: item));

                var label = new RadHighlightLabel { StyleId = "label" };
                // The text path comes from the combo box's DisplayMemberPath, and the provider
                // binding with path "." takes the RadComboBox object itself.
                label.SetBinding(LabelUtils.TextPathProperty, CreateComboBoxBinding("DisplayMemberPath"));
                label.SetBinding(RadHighlightLabel.ProviderProperty, CreateComboBoxBinding("."));
                label.SetValue(VisualElement.MinimumHeightRequestProperty, platform == DevicePlatform.MacCatalyst ? 22d : 36d);
                // The combo box's SearchText is what gets highlighted in the label, in the combo
                // box's HighlightTextColor.
                label.SetBinding(RadHighlightLabel.HighlightTextProperty, CreateComboBoxBinding("SearchText"));
                label.SetBinding(RadHighlightLabel.HighlightTextColorProperty, CreateComboBoxBinding("HighlightTextColor"));
                label.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");

                double labelFontSize;
                if (platform == DevicePlatform.MacCatalyst)
                    labelFontSize = 13;
                else if (platform == DevicePlatform.iOS)
                    labelFontSize = 17;
                else
                    labelFontSize = 14;
                label.SetValue(Label.FontSizeProperty, labelFontSize);

                // The marker and the label share one grid cell, so this left padding (28 on iOS,
                // 15 on MacCatalyst, 12 on WinUI) keeps the text clear of the start-aligned
                // marker; other platforms get no padding here.
                if (platform == DevicePlatform.iOS)
                    label.SetValue(Label.PaddingProperty, new Thickness(28, 8, 0, 8));
                else if (platform == DevicePlatform.MacCatalyst)
                    label.SetValue(Label.PaddingProperty, new Thickness(15, 1, 0, 1));
                else if (platform == DevicePlatform.WinUI)
                    label.SetValue(Label.PaddingProperty, new Thickness(12, 8, 0, 8));
                label.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
                ((INameScope)nameScope).RegisterName("label", label);

                // With no rows or columns defined, both children sit in the same cell and overlap.
                var grid = new Grid();
                grid.Children.Add(selectionView);
                grid.Children.Add(label);

                // The Android label has the same bindings as the other label but fixed values:
                // font 14, minimum height 32, and padding 8 horizontal and 7 vertical. It is not
                // registered by name, since Android gets no visual states.
                var androidLabel = new RadHighlightLabel();
                androidLabel.SetBinding(LabelUtils.TextPathProperty, CreateComboBoxBinding("DisplayMemberPath"));
                androidLabel.SetBinding(RadHighlightLabel.ProviderProperty, CreateComboBoxBinding("."));
                androidLabel.SetValue(VisualElement.MinimumHeightRequestProperty, 32d);
                androidLabel.SetBinding(RadHighlightLabel.HighlightTextProperty, CreateComboBoxBinding("SearchText"));
                androidLabel.SetBinding(RadHighlightLabel.HighlightTextColorProperty, CreateComboBoxBinding("HighlightTextColor"));
                androidLabel.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");
                androidLabel.SetValue(Label.FontSizeProperty, 14d);
                androidLabel.SetValue(Label.PaddingProperty, new Thickness(8, 7));
                androidLabel.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);

                // On Android the label alone becomes the content. Elsewhere the grid with its
                // marker is used.
                View content = platform == DevicePlatform.Android ? androidLabel : grid;
                item.SetValue(ContentView.ContentProperty, content);
                return item;
            }

            /// <summary>
            /// Every combo box binding resolves against the nearest RadComboBox ancestor of the
            /// bound view.
            /// </summary>
            private static Binding CreateComboBoxBinding(string path)
            {
                return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadComboBox)));
            }

            /// <summary>
            /// The value is a DynamicResource, so the state reads the current theme value for the
            /// key; a null targetName applies the setter to the item itself.
            /// </summary>
            private static Setter CreateDynamicSetter(BindableProperty property, string key, string targetName = null)
            {
                return new Setter { TargetName = targetName, Property = property, Value = new DynamicResource(key) };
            }

            /// <summary>
            /// MouseOver and Highlighted share the same primary look, while Normal and Disabled
            /// have no setters, so the item falls back to its own values.
            /// </summary>
            private static VisualStateGroupList CreateMacCatalystVisualStates()
            {
                var commonStates = new VisualStateGroup { Name = "CommonStates" };
                commonStates.States.Add(new VisualState { Name = "Normal" });
                commonStates.States.Add(CreatePrimaryState("MouseOver"));
                commonStates.States.Add(CreatePrimaryState("Highlighted"));
                commonStates.States.Add(new VisualState { Name = "Disabled" });
                return new VisualStateGroupList { commonStates };
            }

            /// <summary>
            /// Fills the background with the primary color and keeps the 6-unit radius. It switches
            /// the label text, its highlight color and the tick to the on-primary color through
            /// their registered names.
            /// </summary>
            private static VisualState CreatePrimaryState(string name)
            {
                var state = new VisualState { Name = name };
                state.Setters.Add(CreateDynamicSetter(VisualElement.BackgroundColorProperty, "RadPrimaryColor"));
                state.Setters.Add(new Setter { Property = RadBorder.CornerRadiusProperty, Value = new Thickness(6) });
                state.Setters.Add(CreateDynamicSetter(Label.TextColorProperty, "RadOnPrimaryColor", "label"));
                state.Setters.Add(CreateDynamicSetter(RadHighlightLabel.HighlightTextColorProperty, "RadOnPrimaryColor", "label"));
                state.Setters.Add(CreateDynamicSetter(Label.TextColorProperty, "RadOnPrimaryColor", "selectionTick"));
                return state;
            }

            /// <summary>
            /// Same four state names as on MacCatalyst, but only the background changes when
            /// hovered or highlighted.
            /// </summary>
            private static VisualStateGroupList CreateWinUIVisualStates()
            {
                var commonStates = new VisualStateGroup { Name = "CommonStates" };
                commonStates.States.Add(new VisualState { Name = "Normal" });
                commonStates.States.Add(CreateHighlightedBackgroundState("MouseOver"));
                commonStates.States.Add(CreateHighlightedBackgroundState("Highlighted"));
                commonStates.States.Add(new VisualState { Name = "Disabled" });
                return new VisualStateGroupList { commonStates };
            }

            /// <summary>
            /// Sets only the item's background, from the highlighted-background resource key.
            /// </summary>
            private static VisualState CreateHighlightedBackgroundState(string name)
            {
                var state = new VisualState { Name = name };
                state.Setters.Add(CreateDynamicSetter(VisualElement.BackgroundColorProperty, "RadComboBoxItemHighlightedBackgroundColor"));
                return state;
            }
        }
    }
}
