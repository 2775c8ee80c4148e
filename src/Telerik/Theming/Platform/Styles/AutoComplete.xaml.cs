/*
 * Builds, in code, the visual tree for one suggestion item in an autocomplete dropdown: a
 * RadBorder that holds a RadHighlightLabel, with sizes, borders, padding and visual states chosen
 * by platform. Values that depend on the hosting RadAutoComplete, such as width, text path, search
 * text and highlight color, are bound through an ancestor lookup, so each item follows the control
 * it sits in. Visual state groups come from resources looked up first in root and then in the
 * application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;

namespace Telerik.Theming.Platform.Styles
{
    public partial class AutoComplete : Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class ItemTemplate
        {
            /// <summary>
            /// Each call creates a new border and label and returns the border as the item's root.
            /// The label is registered as "label" in a name scope set on the border, so name
            /// lookups inside this item resolve to it.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var NamesLabel = new global::Telerik.Maui.Controls.RadHighlightLabel();
                var border = new global::Telerik.Maui.Controls.RadBorder();
                var nameScope = new NameScope();
                NameScope.SetNameScope(border, nameScope);
                ((INameScope)nameScope).RegisterName("label", NamesLabel);
                // StyleId is set only when nothing has already assigned it.
                if (NamesLabel.StyleId == null)
                {
                    NamesLabel.StyleId = "label";
                }

                var platform = DeviceInfo.Platform;

                // Binds the border's minimum width to the autocomplete's Width, so an item is at
                // least as wide as the control. The binding resolves only once the border is
                // placed under a RadAutoComplete.
                border.SetBinding(VisualElement.MinimumWidthRequestProperty, new Binding("Width", source: FindAutoComplete()));
                border.SetDynamicResource(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "InputDropDownItemBorderColor");
                border.SetValue(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty,
                    platform == DevicePlatform.iOS ? new Thickness(0, 0, 0, 1)
                    : platform == DevicePlatform.WinUI ? new Thickness(2)
                    : new Thickness(0));
                border.SetValue(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty,
                    platform == DevicePlatform.MacCatalyst ? new Thickness(6)
                    : platform == DevicePlatform.WinUI ? new Thickness(4)
                    : new Thickness(0));

                // Both lookups run on every platform, so a missing key throws KeyNotFoundException
                // even on Android or iOS, where neither value is used.
                var macCatalystStates = FindResource("AutoCompleteItemVisualStates_MacCatalyst");
                var winUIStates = FindResource("AutoCompleteItemVisualStates_WinUI");
                // Only MacCatalyst and WinUI receive visual state groups here.
                if (platform == DevicePlatform.MacCatalyst)
                {
                    border.SetValue(VisualStateManager.VisualStateGroupsProperty, macCatalystStates);
                }
                else if (platform == DevicePlatform.WinUI)
                {
                    border.SetValue(VisualStateManager.VisualStateGroupsProperty, winUIStates);
                }

                NamesLabel.SetBinding(global::Telerik.Maui.Controls.LabelUtils.TextPathProperty, new Binding("TextSearchPath", source: FindAutoComplete()));
                // For example, Android gets 32, MacCatalyst gets 22, and iOS, WinUI and any other
                // platform get 36.
                NamesLabel.SetValue(VisualElement.MinimumHeightRequestProperty,
                    platform == DevicePlatform.Android ? 32d
                    : platform == DevicePlatform.MacCatalyst ? 22d
                    : 36d);
                NamesLabel.SetValue(Label.FontSizeProperty,
                    platform == DevicePlatform.MacCatalyst ? 13d
                    : platform == DevicePlatform.iOS ? 17d
                    : 14d);
                // Binding to SearchText lets the label render the part of each suggestion that
                // matches the typed text in the bound highlight color.
                NamesLabel.SetBinding(global::Telerik.Maui.Controls.RadHighlightLabel.HighlightTextProperty, new Binding("SearchText", source: FindAutoComplete()));
                NamesLabel.SetBinding(global::Telerik.Maui.Controls.RadHighlightLabel.HighlightTextColorProperty, new Binding("SuggestionItemHighlightTextColor", source: FindAutoComplete()));
                NamesLabel.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");

                // Any platform other than these four keeps the label's default padding.
                if (platform == DevicePlatform.Android)
                {
                    NamesLabel.SetValue(Label.PaddingProperty, new Thickness(8, 7));
                }
                else if (platform == DevicePlatform.iOS)
                {
                    NamesLabel.SetValue(Label.PaddingProperty, new Thickness(28, 8, 0, 8));
                }
                else if (platform == DevicePlatform.MacCatalyst)
                {
                    NamesLabel.SetValue(Label.PaddingProperty, new Thickness(15, 1, 0, 1));
                }
                else if (platform == DevicePlatform.WinUI)
                {
                    NamesLabel.SetValue(Label.PaddingProperty, new Thickness(12, 8, 0, 8));
                }

                NamesLabel.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
                NamesLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                border.SetValue(ContentView.ContentProperty, NamesLabel);
                return border;
            }

            /// <summary>
            /// Returns a new source on each call; FindAncestor walks up from the binding target to
            /// the nearest RadAutoComplete.
            /// </summary>
            private static RelativeBindingSource FindAutoComplete()
            {
                return new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(global::Telerik.Maui.Controls.RadAutoComplete));
            }

            /// <summary>
            /// Checks root first when it is a ResourceDictionary, then
            /// Application.Current.Resources. If neither holds the key, it throws instead of
            /// returning null.
            /// </summary>
            private object FindResource(string key)
            {
                if (root is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var value))
                {
                    return value;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                {
                    return value;
                }
                throw new System.Collections.Generic.KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
