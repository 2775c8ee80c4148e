/*
 * Builds the view for one selected-item token in a multi-selection combo box: a rounded border
 * that holds a horizontal row with a text label and, depending on the platform, a clear button.
 * Every dynamic value comes from bindings to the nearest ancestor RadComboBox, found through
 * CreateComboBoxBinding. Those values are the display path, the remove command and the focus
 * state. AddRemoveTokenGesture and CreateUnfocusedTrigger wire each clear button to remove its own
 * item and to be hidden or faded while the combo box is unfocused. Layout numbers are chosen per
 * platform from four flags computed once at the start.
 */
#pragma warning disable

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;

namespace Telerik.Theming.Platform.Styles
{
    public partial class ComboBox : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class TokenTemplate
        {
            /// <summary>
            /// Each call builds a new, independent view tree, so tokens never share elements.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // At most one flag is true. On any other platform all four are false and the
                // fallbacks apply: corner radius 4, margin (2,4), text margin 0 and no clear
                // button.
                var currentPlatform = DeviceInfo.Current.Platform;
                bool isAndroid = currentPlatform == DevicePlatform.Android;
                bool isIOS = currentPlatform == DevicePlatform.iOS;
                bool isMacCatalyst = currentPlatform == DevicePlatform.MacCatalyst;
                bool isWinUI = currentPlatform == DevicePlatform.WinUI;

                var token = new global::Telerik.Maui.Controls.RadBorder();
                var tokenLayout = new HorizontalStackLayout();
                NameScope.SetNameScope(token, new NameScope());

                token.SetDynamicResource(VisualElement.BackgroundColorProperty, "ChipBackgroundColor");
                token.SetValue(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty,
                    isAndroid ? new Thickness(16) : isIOS ? new Thickness(8) : new Thickness(4));
                token.Margin = isWinUI ? new Thickness(2, 3) : new Thickness(2, 4);
                token.VerticalOptions = LayoutOptions.Center;
                token.AutomationId = "RadComboBoxToken";

                // On Mac Catalyst the clear button is added before the text, so it sits on the
                // left. On Android and iOS it is added after the text, so it sits on the right.
                if (isMacCatalyst)
                {
                    var macClearButton = new Label
                    {
                        Text = global::Telerik.Maui.TelerikFont.IconCancel,
                        FontFamily = global::Telerik.Maui.TelerikFont.Name,
                        FontSize = 9d,
                        Padding = new Thickness(5, 0, 0, 0),
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = "RadComboBoxTokenClearButton",
                    };
                    macClearButton.SetDynamicResource(Label.TextColorProperty, "RadSubtleColor");
                    AddRemoveTokenGesture(macClearButton);
                    // Mac Catalyst fades the button to opacity 0 instead of setting IsVisible to
                    // false, so it keeps its layout space. The token's width then stays the same
                    // when focus changes.
                    macClearButton.Triggers.Add(CreateUnfocusedTrigger(typeof(Label), VisualElement.OpacityProperty, 0d));
                    tokenLayout.Children.Add(macClearButton);
                }

                var tokenText = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                };
                // The combo box's DisplayMemberPath is forwarded to the label's attached TextPath
                // property, so the token follows the combo box's configuration.
                tokenText.SetBinding(global::Telerik.Maui.Controls.LabelUtils.TextPathProperty, CreateComboBoxBinding("DisplayMemberPath"));
                tokenText.SetDynamicResource(Label.TextColorProperty, isAndroid ? "RadOnAppSurfaceColorAlpha87" : "RadOnAppSurfaceColor");
                tokenText.FontSize = isIOS || isMacCatalyst ? 13d : 14d;
                // On Mac Catalyst the left margin of 5 adds to the clear button's left padding of
                // 5, and the right margin of 20 balances the button width on the other side.
                tokenText.Margin = isAndroid ? new Thickness(16, 6)
                    : isIOS ? new Thickness(8, 7)
                    : isMacCatalyst ? new Thickness(5, 3, 20, 3)
                    : isWinUI ? new Thickness(10, 3, 8, 3)
                    : new Thickness(0);
                tokenLayout.Children.Add(tokenText);

                if (isAndroid || isIOS)
                {
                    var clearButton = new Label
                    {
                        Text = global::Telerik.Maui.TelerikFont.IconCancel,
                        FontFamily = global::Telerik.Maui.TelerikFont.Name,
                        FontSize = 9d,
                        Padding = isAndroid ? new Thickness(0, 6, 12, 6) : new Thickness(0, 7, 14, 7),
                        Margin = isAndroid ? new Thickness(-10, 0, 0, 0) : new Thickness(0),
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = "RadComboBoxTokenClearButton",
                    };
                    clearButton.SetDynamicResource(Label.TextColorProperty, "RadSubtleColor");
                    AddRemoveTokenGesture(clearButton);
                    clearButton.Triggers.Add(CreateUnfocusedTrigger(typeof(Label), VisualElement.IsVisibleProperty, false));
                    tokenLayout.Children.Add(clearButton);
                }
                else if (isWinUI)
                {
                    // WinUI uses a templated button whose Command is bound directly instead of a
                    // tap gesture. Its look comes from the ComboBoxTokenClearButtonStyle_WinUI
                    // resource.
                    var clearButton = new global::Telerik.Maui.Controls.RadTemplatedButton
                    {
                        Content = global::Telerik.Maui.TelerikFont.IconCancel,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = "RadComboBoxTokenClearButton",
                    };
                    clearButton.SetBinding(global::Telerik.Maui.Controls.RadButtonBase.CommandProperty, CreateComboBoxBinding("RemoveTokenCommand"));
                    // The button's BindingContext is inherited from the token, so the command
                    // receives the data item this token represents.
                    clearButton.SetBinding(global::Telerik.Maui.Controls.RadButtonBase.CommandParameterProperty, new Binding("BindingContext", source: RelativeBindingSource.Self));
                    clearButton.SetDynamicResource(VisualElement.StyleProperty, "ComboBoxTokenClearButtonStyle_WinUI");
                    clearButton.Triggers.Add(CreateUnfocusedTrigger(typeof(global::Telerik.Maui.Controls.RadTemplatedButton), VisualElement.IsVisibleProperty, false));
                    tokenLayout.Children.Add(clearButton);
                }

                token.Content = tokenLayout;
                return token;
            }

            /// <summary>
            /// FindAncestor walks up the visual tree to the nearest RadComboBox. Until the token is
            /// placed under one, these bindings have no source.
            /// </summary>
            private static Binding CreateComboBoxBinding(string path)
            {
                return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(global::Telerik.Maui.Controls.RadComboBox)));
            }

            private static void AddRemoveTokenGesture(View view)
            {
                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, CreateComboBoxBinding("RemoveTokenCommand"));
                // Self binding passes the view's own inherited BindingContext, the token's item,
                // as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: RelativeBindingSource.Self));
                view.GestureRecognizers.Add(tapGesture);
            }

            /// <summary>
            /// The setter applies only while the combo box's IsFocused is false. When focus
            /// returns, the property reverts to the element's own value.
            /// </summary>
            private static DataTrigger CreateUnfocusedTrigger(global::System.Type targetType, BindableProperty property, object value)
            {
                var trigger = new DataTrigger(targetType)
                {
                    Binding = CreateComboBoxBinding("IsFocused"),
                    Value = false,
                };
                // The value is passed as an object, so callers must supply the property's exact
                // type, such as 0d for Opacity or false for IsVisible.
                trigger.Setters.Add(new Setter { Property = property, Value = value });
                return trigger;
            }
        }
    }
}
