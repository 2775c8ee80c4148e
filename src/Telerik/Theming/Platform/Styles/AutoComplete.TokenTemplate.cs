/*
 * Builds in code the visual tree for one token chip of a RadAutoComplete: a rounded border that
 * holds a dock layout with a close control and a text label. LoadDataTemplate picks sizes,
 * margins, colours and the close control by the current device platform. It binds the close
 * control and the label to the nearest RadAutoComplete ancestor, which AutoCompleteAncestor
 * locates. Activating the close control runs the ancestor's RemoveTokenCommand with the token's
 * own binding context as parameter. The close control is hidden or made transparent while that
 * ancestor is not focused.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Telerik.Maui;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.AutoComplete;

namespace Telerik.Theming.Platform.Styles
{
    public partial class AutoComplete : ResourceDictionary
    {
        private sealed partial class TokenTemplate
        {
            /// <summary>
            /// Each call builds a new border tree, so tokens never share elements, and returns that
            /// border as the template root.
            /// </summary>
            internal object LoadDataTemplate()
            {
                DevicePlatform platform = DeviceInfo.Platform;

                RadDockLayout dockLayout = new RadDockLayout();

                RadBorder border = new RadBorder();
                // Gives each token's border its own name scope, so element names inside one token
                // stay apart from those of other tokens.
                NameScope.SetNameScope(border, new NameScope());
                border.SetDynamicResource(VisualElement.BackgroundColorProperty, "ChipBackgroundColor");
                // The radius depends on the platform: Android gets 16, iOS gets 8, and every other
                // platform gets 4.
                border.SetValue(RadBorder.CornerRadiusProperty,
                    platform == DevicePlatform.Android ? new Thickness(16)
                    : platform == DevicePlatform.iOS ? new Thickness(8)
                    : new Thickness(4));
                border.Margin = platform == DevicePlatform.WinUI ? new Thickness(2, 3) : new Thickness(2, 4);
                border.VerticalOptions = LayoutOptions.Center;

                Label closeLabel = new Label
                {
                    Text = TelerikFont.IconCancel,
                    FontFamily = TelerikFont.Name,
                    FontSize = 9d,
                    Padding = platform == DevicePlatform.Android ? new Thickness(0, 6, 12, 6)
                        : platform == DevicePlatform.iOS ? new Thickness(0, 7, 14, 7)
                        : platform == DevicePlatform.MacCatalyst ? new Thickness(5, 0, 0, 0)
                        : new Thickness(0),
                    Margin = platform == DevicePlatform.Android ? new Thickness(-10, 0, 0, 0) : new Thickness(0),
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = "TokenCloseButton"
                };
                closeLabel.SetDynamicResource(Label.TextColorProperty, "RadSubtleColor");
                // The close label docks on the left on MacCatalyst and on the right on every other
                // platform.
                closeLabel.SetValue(RadDockLayout.DockProperty, platform == DevicePlatform.MacCatalyst ? Dock.Left : Dock.Right);

                TapGestureRecognizer removeTap = new TapGestureRecognizer();
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("RemoveTokenCommand", source: AutoCompleteAncestor()));
                // The parameter is the label's own BindingContext, which it inherits from the
                // token, so the command receives the item that this chip displays.
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: RelativeBindingSource.Self));
                closeLabel.GestureRecognizers.Add(removeTap);

                // The trigger applies while the ancestor's IsFocused is False.
                DataTrigger labelFocusTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsFocused", source: AutoCompleteAncestor()),
                    Value = "False"
                };
                labelFocusTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0d });
                // Opacity drops to 0 on every platform. IsVisible stays true only on MacCatalyst,
                // so there the label keeps its space while transparent, and elsewhere it leaves
                // the layout.
                labelFocusTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = platform == DevicePlatform.MacCatalyst });
                closeLabel.Triggers.Add(labelFocusTrigger);

                // This button is built on every platform, but only WinUI uses it.
                RadTemplatedButton closeButton = new RadTemplatedButton
                {
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = "TokenCloseButton"
                };
                closeButton.SetValue(RadTemplatedButton.ContentProperty, TelerikFont.IconCancel);
                closeButton.SetBinding(RadButtonBase.CommandProperty, new Binding("RemoveTokenCommand", source: AutoCompleteAncestor()));
                closeButton.SetBinding(RadButtonBase.CommandParameterProperty, new Binding("BindingContext", source: RelativeBindingSource.Self));
                closeButton.SetDynamicResource(RadButtonBase.StyleProperty, "AutoCompleteTokenClearButtonStyle_WinUI");
                closeButton.SetValue(RadDockLayout.DockProperty, Dock.Right);

                DataTrigger buttonFocusTrigger = new DataTrigger(typeof(RadTemplatedButton))
                {
                    Binding = new Binding("IsFocused", source: AutoCompleteAncestor()),
                    Value = "False"
                };
                // Unlike the label, the button is simply hidden while the ancestor is unfocused,
                // with no opacity change.
                buttonFocusTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                closeButton.Triggers.Add(buttonFocusTrigger);

                // Only one of the two close controls joins the layout, and the other is dropped.
                // The close control is added before the token label.
                View closeView = platform == DevicePlatform.WinUI ? closeButton : closeLabel;
                dockLayout.Children.Add(closeView);

                AutoCompleteTokenLabel tokenLabel = new AutoCompleteTokenLabel();
                // The text path and the formatter come from the ancestor, so the chip shows each
                // item's text the same way the control is configured to.
                tokenLabel.SetBinding(AutoCompleteTokenLabel.TextPathProperty, new Binding("TextSearchPath", source: AutoCompleteAncestor()));
                tokenLabel.SetBinding(AutoCompleteTokenLabel.DisplayTextFormatterProperty, new Binding("DisplayTextFormatter", source: AutoCompleteAncestor()));
                tokenLabel.SetDynamicResource(Label.TextColorProperty,
                    platform == DevicePlatform.Android ? "RadOnAppSurfaceColorAlpha87" : "RadOnAppSurfaceColor");
                // Apple platforms (iOS and MacCatalyst) use 13, and all others use 14.
                tokenLabel.FontSize = platform == DevicePlatform.iOS || platform == DevicePlatform.MacCatalyst ? 13d : 14d;
                // For example, MacCatalyst gets a margin of 5 left, 3 top, 20 right and 3 bottom.
                // Platforms not listed get no margin.
                tokenLabel.Margin = platform == DevicePlatform.Android ? new Thickness(16, 6)
                    : platform == DevicePlatform.iOS ? new Thickness(8, 6, 8, 7)
                    : platform == DevicePlatform.MacCatalyst ? new Thickness(5, 3, 20, 3)
                    : platform == DevicePlatform.WinUI ? new Thickness(10, 3, 8, 3)
                    : new Thickness(0);
                tokenLabel.VerticalOptions = LayoutOptions.Center;
                tokenLabel.AutomationId = "TokenLabel";
                dockLayout.Children.Add(tokenLabel);

                border.Content = dockLayout;
                return border;
            }

            private static RelativeBindingSource AutoCompleteAncestor()
            {
                // Returns a new source on each call, so every binding gets its own instance.
                return new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete));
            }
        }
    }
}
