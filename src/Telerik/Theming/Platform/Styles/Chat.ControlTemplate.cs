/*
 * Builds in code the visual tree of a chat control's template: a clipped root grid holding a
 * two-row layout, with the message area on top and the input row below. LoadDataTemplate creates
 * each element and registers the named parts in a NameScope attached to the root. It wires their
 * properties to the templated control through TemplateBinding. FindConverter resolves a converter
 * from `root` when it is a ResourceDictionary, then from the application resources. PlatformValue
 * picks per-platform sizes and margins once, at build time.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Chat;

namespace Telerik.Theming.Platform.Styles
{
    public partial class Chat : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class ChatControlTemplate
        {
            /// <summary>
            /// Each call builds a new tree with its own NameScope and returns the root Grid as
            /// object, so several chat instances never share elements or registered names.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var rootGrid = new Grid();
                var nameScope = new NameScope();
                // Attaching the scope to the root makes the PART_ names registered below
                // resolvable from this tree.
                NameScope.SetNameScope(rootGrid, nameScope);
                rootGrid.IsClippedToBounds = true;

                var layoutGrid = new Grid();
                // The KeyboardHelper flags are spread across three elements: this grid is the
                // translation target, the input grid the pivot, and the entry the source.
                layoutGrid.SetValue(KeyboardHelper.IsTranslationTargetProperty, true);
                layoutGrid.IsClippedToBounds = true;
                layoutGrid.RowSpacing = 2d;
                // The star row gives the messages all height left over after the auto row has
                // sized itself to the input area.
                layoutGrid.RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(GridLength.Auto));

                var messagesGrid = new Grid();
                // Arguments are default, WinUI, MacCatalyst, Android: Windows and Mac get a
                // top-only margin of 10, while Android and any other platform get 10 on the left,
                // top and right.
                messagesGrid.Margin = PlatformValue(
                    new Thickness(10d, 10d, 10d, 0d),
                    new Thickness(0d, 10d, 0d, 0d),
                    new Thickness(0d, 10d, 0d, 0d),
                    new Thickness(10d, 10d, 10d, 0d));

                var chatListView = new RadChatListView();
                ((INameScope)nameScope).RegisterName("PART_ChatListView", chatListView);
                // An existing StyleId is kept; the part name is only a fallback.
                if (chatListView.StyleId == null)
                {
                    chatListView.StyleId = "PART_ChatListView";
                }
                // Each part binds ActualStyleClass so styling applied to the control flows down to
                // its parts.
                chatListView.SetBinding(StyleHelper.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
                chatListView.SetBinding(RadChatListView.AutoScrollModeProperty, new TemplateBinding("AutoScrollMode"));
                chatListView.SetBinding(RadChatListView.ScrollMediatorProperty, new TemplateBinding("ActualScrollMediator"));
                chatListView.SetBinding(RadItemsView.ItemTemplateProperty, new TemplateBinding("ItemTemplateSelector"));
                chatListView.SetBinding(RadItemsView.ItemsSourceProperty, new TemplateBinding("Items"));
                chatListView.SetValue(Element.AutomationIdProperty, "RadChatListView");
                messagesGrid.Children.Add(chatListView);

                // FindConverter returns null when the key is absent from both dictionaries, and
                // the two height bindings below then carry no converter.
                var boolToValueConverter = FindConverter("ChatBoolToValueConverter");
                var horizontalPadding = PlatformValue(
                    new Thickness(0d),
                    new Thickness(10d, 0d),
                    new Thickness(12d, 0d),
                    new Thickness(0d));

                // The typing indicator and the picker have no row set, so they share the list's
                // cell and, aligned to End, overlay its bottom edge.
                var typingIndicatorView = new RadContentView();
                typingIndicatorView.SetBinding(StyleHelper.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
                typingIndicatorView.VerticalOptions = LayoutOptions.End;
                typingIndicatorView.SetBinding(ContentView.ContentProperty, new TemplateBinding("TypingIndicator"));
                // The requested height follows TypingIndicator.IsVisible through the converter, so
                // the slot's height changes when the indicator is shown or hidden.
                typingIndicatorView.SetBinding(VisualElement.HeightRequestProperty, new TemplateBinding("TypingIndicator.IsVisible", converter: boolToValueConverter));
                typingIndicatorView.SetValue(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, horizontalPadding);
                messagesGrid.Children.Add(typingIndicatorView);

                var pickerView = new RadContentView();
                pickerView.SetBinding(StyleHelper.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
                pickerView.VerticalOptions = LayoutOptions.End;
                pickerView.SetBinding(ContentView.ContentProperty, new TemplateBinding("Picker"));
                pickerView.SetBinding(VisualElement.HeightRequestProperty, new TemplateBinding("Picker.IsVisible", converter: boolToValueConverter));
                // Bound to the list's actual Height, so the picker can never be taller than the
                // message area it overlays.
                pickerView.SetBinding(VisualElement.MaximumHeightRequestProperty, new Binding("Height", source: chatListView));
                pickerView.SetValue(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, horizontalPadding);
                messagesGrid.Children.Add(pickerView);

                layoutGrid.Children.Add(messagesGrid);

                var inputAreaGrid = new Grid();
                ((INameScope)nameScope).RegisterName("PART_InputAreaGrid", inputAreaGrid);
                if (inputAreaGrid.StyleId == null)
                {
                    inputAreaGrid.StyleId = "PART_InputAreaGrid";
                }
                // Row 1 is the auto-sized row, so the input area takes only the height its content
                // needs.
                Grid.SetRow(inputAreaGrid, 1);
                // The entry takes all remaining width, and the button column sizes to the button's
                // requested width.
                inputAreaGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto));
                inputAreaGrid.Padding = new Thickness(10d);
                inputAreaGrid.SetValue(KeyboardHelper.IsTranslationPivotProperty, true);

                var chatEntry = new ChatEntry();
                ((INameScope)nameScope).RegisterName("PART_ChatEntry", chatEntry);
                if (chatEntry.StyleId == null)
                {
                    chatEntry.StyleId = "PART_ChatEntry";
                }
                chatEntry.SetBinding(StyleHelper.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
                chatEntry.SetValue(RadEntry.ReserveSpaceForErrorViewProperty, false);
                chatEntry.SetValue(RadEntry.KeyboardProperty, Keyboard.Chat);
                // TwoWay lets typed text update Message, and a change to Message, such as clearing
                // it after sending, is written back into the entry.
                chatEntry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Message", BindingMode.TwoWay));
                // For example, the entry is 32 high on WinUI, 28 on MacCatalyst, 44 on Android and
                // 36 elsewhere.
                chatEntry.HeightRequest = PlatformValue(36d, 32d, 28d, 44d);
                // The return key and the send button both invoke the same
                // ActualSendMessageCommand, so both send paths behave the same.
                chatEntry.SetBinding(RadEntry.ReturnCommandProperty, new TemplateBinding("ActualSendMessageCommand"));
                chatEntry.SetValue(RadEntry.BackgroundColorProperty, Colors.Transparent);
                chatEntry.VerticalOptions = LayoutOptions.Center;
                chatEntry.SetValue(KeyboardHelper.IsTranslationSourceProperty, true);
                chatEntry.SetValue(Element.AutomationIdProperty, "RadChatEntry");
                inputAreaGrid.Children.Add(chatEntry);

                var sendMessageButton = new ImageButton();
                ((INameScope)nameScope).RegisterName("PART_SendMessageButton", sendMessageButton);
                if (sendMessageButton.StyleId == null)
                {
                    sendMessageButton.StyleId = "PART_SendMessageButton";
                }
                Grid.SetColumn(sendMessageButton, 1);
                sendMessageButton.SetBinding(StyleHelper.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
                sendMessageButton.Opacity = 0.6;
                sendMessageButton.Padding = new Thickness(0d);
                sendMessageButton.Margin = new Thickness(10d, 0d, 0d, 0d);
                sendMessageButton.SetBinding(ImageButton.CommandProperty, new TemplateBinding("ActualSendMessageCommand"));
                // The image comes from the templated parent's SendMessageButtonImage through a
                // regular Binding rather than a TemplateBinding.
                sendMessageButton.SetBinding(ImageButton.SourceProperty, new Binding("SendMessageButtonImage", source: RelativeBindingSource.TemplatedParent));
                sendMessageButton.BackgroundColor = Colors.Transparent;
                sendMessageButton.BorderColor = Colors.Transparent;
                sendMessageButton.WidthRequest = PlatformValue(24d, 22d, 24d, 24d);
                sendMessageButton.Aspect = Aspect.AspectFit;
                sendMessageButton.VerticalOptions = LayoutOptions.Center;
                sendMessageButton.SetValue(Element.AutomationIdProperty, "RadChatSendMessageButton");
                inputAreaGrid.Children.Add(sendMessageButton);

                // Children are added in order, so the input area is created after, and above, the
                // message area.
                layoutGrid.Children.Add(inputAreaGrid);
                rootGrid.Children.Add(layoutGrid);
                return rootGrid;
            }

            private IValueConverter FindConverter(string key)
            {
                object value;
                // Local resources are checked first, so a converter defined there takes precedence
                // over one with the same key in the application resources.
                if (root is ResourceDictionary resources && resources.TryGetValue(key, out value))
                {
                    // A value that exists under the key but is not an IValueConverter yields null,
                    // and the application resources are then not searched.
                    return value as IValueConverter;
                }

                // Application.Current may be null, for example before an application exists; the
                // search then falls through to null.
                var applicationResources = Application.Current?.Resources;
                if (applicationResources != null && applicationResources.TryGetValue(key, out value))
                {
                    return value as IValueConverter;
                }

                return null;
            }

            /// <summary>
            /// Platforms are checked WinUI, MacCatalyst, then Android; iOS and every other platform
            /// receive defaultValue. Keep the argument order in mind, since all four share type T
            /// and a swap compiles silently.
            /// </summary>
            private static T PlatformValue<T>(T defaultValue, T winUI, T macCatalyst, T android)
            {
                var platform = DeviceInfo.Platform;
                if (platform == DevicePlatform.WinUI)
                {
                    return winUI;
                }

                if (platform == DevicePlatform.MacCatalyst)
                {
                    return macCatalyst;
                }

                if (platform == DevicePlatform.Android)
                {
                    return android;
                }

                return defaultValue;
            }
        }
    }
}
