/*
 * Fills the chat theme dictionary with converters, keyed styles, implicit styles based on them,
 * and templates. Order matters: each GetStaticResource call finds only keys already added here or
 * held by the application's resources.
 */
#pragma warning disable
namespace Telerik.Theming.Telerik.Styles {
    public partial class Chat : global::Microsoft.Maui.Controls.ResourceDictionary {
        private void InitializeComponent() {
            bool isMobile = global::Microsoft.Maui.Devices.DeviceInfo.Platform == global::Microsoft.Maui.Devices.DevicePlatform.Android
                || global::Microsoft.Maui.Devices.DeviceInfo.Platform == global::Microsoft.Maui.Devices.DevicePlatform.iOS;

            global::Telerik.Maui.Controls.StringToBoolConverter stringToBoolConverter = new global::Telerik.Maui.Controls.StringToBoolConverter();
            this.Add("ChatStringToBoolConverter", stringToBoolConverter);

            global::Telerik.Maui.Controls.MultiBooleanConverter isFooterVisibleConverter = new global::Telerik.Maui.Controls.MultiBooleanConverter();
            isFooterVisibleConverter.LogicalOperator = global::Telerik.Maui.LogicalOperator.Or;
            this.Add("ChatIsFooterVisibleConverter", isFooterVisibleConverter);

            global::Microsoft.Maui.Controls.Style incomingLabelStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Microsoft.Maui.Controls.Label));
            incomingLabelStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.Label.TextColorProperty, "RadOnAppSurfaceColor"));
            global::Microsoft.Maui.Controls.Style incomingBorderStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadBorder));
            incomingBorderStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadAppSurfaceColor"));
            global::Microsoft.Maui.Controls.Style incomingTextMessageViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.IncomingTextMessageView));
            incomingTextMessageViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.TextMessageView.LabelStyleProperty,
                Value = incomingLabelStyle
            });
            incomingTextMessageViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.TextMessageView.BorderStyleProperty,
                Value = incomingBorderStyle
            });
            this.Add("ChatIncomingTextMessageViewStyle", incomingTextMessageViewStyle);

            global::Microsoft.Maui.Controls.Style implicitIncomingTextMessageViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.IncomingTextMessageView));
            implicitIncomingTextMessageViewStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("ChatIncomingTextMessageViewStyle");
            implicitIncomingTextMessageViewStyle.ApplyToDerivedTypes = true;
            this.Add(implicitIncomingTextMessageViewStyle);

            global::Microsoft.Maui.Controls.Style outgoingLabelStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Microsoft.Maui.Controls.Label));
            outgoingLabelStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.Label.TextColorProperty, "RadOnPrimaryColor"));
            global::Microsoft.Maui.Controls.Style outgoingBorderStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadBorder));
            outgoingBorderStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadPrimaryColor"));
            global::Microsoft.Maui.Controls.Style outgoingTextMessageViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.OutgoingTextMessageView));
            outgoingTextMessageViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.TextMessageView.LabelStyleProperty,
                Value = outgoingLabelStyle
            });
            outgoingTextMessageViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.TextMessageView.BorderStyleProperty,
                Value = outgoingBorderStyle
            });
            this.Add("ChatOutgoingTextMessageViewStyle", outgoingTextMessageViewStyle);

            global::Microsoft.Maui.Controls.Style implicitOutgoingTextMessageViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.OutgoingTextMessageView));
            implicitOutgoingTextMessageViewStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("ChatOutgoingTextMessageViewStyle");
            implicitOutgoingTextMessageViewStyle.ApplyToDerivedTypes = true;
            this.Add(implicitOutgoingTextMessageViewStyle);

            global::Microsoft.Maui.Controls.Style timeBreakViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.TimeBreakView));
            timeBreakViewStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.TimeBreakView.TextColorProperty, "RadSubtleColor"));
            timeBreakViewStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.TimeBreakView.StrokeProperty, "RadBorderBrush"));
            timeBreakViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.TimeBreakView.StrokeThicknessProperty,
                Value = 0d
            });
            this.Add("ChatTimeBreakViewStyle", timeBreakViewStyle);

            global::Microsoft.Maui.Controls.Style implicitTimeBreakViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.TimeBreakView));
            implicitTimeBreakViewStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("ChatTimeBreakViewStyle");
            this.Add(implicitTimeBreakViewStyle);

            global::Microsoft.Maui.Controls.Style typingIndicatorStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.TypingIndicator));
            typingIndicatorStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.TypingIndicator.TextColorProperty, "RadOnAppSurfaceColor"));
            typingIndicatorStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.TypingIndicator.DotsColorProperty, "RadOnAppSurfaceColor"));
            this.Add("ChatTypingIndicatorStyle", typingIndicatorStyle);

            global::Microsoft.Maui.Controls.Style implicitTypingIndicatorStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.TypingIndicator));
            implicitTypingIndicatorStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("ChatTypingIndicatorStyle");
            this.Add(implicitTypingIndicatorStyle);

            global::Microsoft.Maui.Controls.Style chatEntryStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.ChatEntry));
            chatEntryStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("RadEntryStyle");
            this.Add(chatEntryStyle);

            global::Microsoft.Maui.Controls.Style suggestedActionItemStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadButton));
            suggestedActionItemStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("RadPrimaryOutlineButtonStyle");
            suggestedActionItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Microsoft.Maui.Controls.Button.PaddingProperty,
                Value = new global::Microsoft.Maui.Thickness(12d, 8d)
            });
            suggestedActionItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Microsoft.Maui.Controls.Button.CornerRadiusProperty,
                Value = 18
            });
            this.Add("ChatSuggestedActionItemStyle", suggestedActionItemStyle);

            global::Microsoft.Maui.Controls.DataTemplate suggestedActionItemTemplate = new global::Microsoft.Maui.Controls.DataTemplate {
                LoadTemplate = LoadSuggestedActionItemTemplate
            };
            this.Add("ChatSuggestedActionItemTemplate", suggestedActionItemTemplate);

            global::Microsoft.Maui.Controls.DataTemplate suggestedActionsTemplate = new global::Microsoft.Maui.Controls.DataTemplate {
                LoadTemplate = LoadSuggestedActionsTemplate
            };
            this.Add("ChatSuggestedActionsTemplate", suggestedActionsTemplate);

            global::Telerik.Maui.Controls.Chat.ChatItemTemplateSelector itemTemplateSelector = new global::Telerik.Maui.Controls.Chat.ChatItemTemplateSelector();
            itemTemplateSelector.SuggestedActionsTemplate = (global::Microsoft.Maui.Controls.DataTemplate)GetStaticResource("ChatSuggestedActionsTemplate");
            this.Add("ChatItemTemplateSelector", itemTemplateSelector);

            global::Microsoft.Maui.Controls.Style cardLabelStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Microsoft.Maui.Controls.Label));
            cardLabelStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.Label.TextColorProperty, "RadOnAppSurfaceColor"));
            this.Add("ChatCardLabelStyle", cardLabelStyle);

            global::Microsoft.Maui.Controls.Style basicCardViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.BasicCardView));
            basicCardViewStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.BasicCardView.ContentBackgroundColorProperty, "RadAppSurfaceColor"));
            basicCardViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.BasicCardView.TitleStyleProperty,
                Value = GetStaticResource("ChatCardLabelStyle")
            });
            basicCardViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.BasicCardView.SubtitleStyleProperty,
                Value = GetStaticResource("ChatCardLabelStyle")
            });
            basicCardViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.BasicCardView.DescriptionStyleProperty,
                Value = GetStaticResource("ChatCardLabelStyle")
            });
            this.Add("ChatBasicCardViewStyle", basicCardViewStyle);

            global::Microsoft.Maui.Controls.DataTemplate cardActionTemplate = new global::Microsoft.Maui.Controls.DataTemplate {
                LoadTemplate = LoadCardActionTemplate
            };
            this.Add("ChatCardActionTemplate", cardActionTemplate);

            global::Microsoft.Maui.Controls.Style cardActionViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.CardActionView));
            cardActionViewStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.CardActionView.TextColorProperty, "RadPrimaryColor"));
            this.Add(cardActionViewStyle);

            global::Microsoft.Maui.Controls.Style implicitBasicCardViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.BasicCardView));
            implicitBasicCardViewStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("ChatBasicCardViewStyle");
            implicitBasicCardViewStyle.ApplyToDerivedTypes = true;
            global::Microsoft.Maui.Controls.ControlTemplate basicCardViewControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate {
                LoadTemplate = LoadBasicCardViewControlTemplate
            };
            implicitBasicCardViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.CardView.ControlTemplateProperty,
                Value = basicCardViewControlTemplate
            });
            this.Add(implicitBasicCardViewStyle);

            global::Microsoft.Maui.Controls.Style implicitImageCardViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.ImageCardView));
            implicitImageCardViewStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("ChatBasicCardViewStyle");
            implicitImageCardViewStyle.ApplyToDerivedTypes = true;
            global::Microsoft.Maui.Controls.ControlTemplate imageCardViewControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate {
                LoadTemplate = LoadImageCardViewControlTemplate
            };
            implicitImageCardViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.CardView.ControlTemplateProperty,
                Value = imageCardViewControlTemplate
            });
            this.Add(implicitImageCardViewStyle);

            global::Microsoft.Maui.Controls.Style pickerItemStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.DataControls.NonVirtualizedItemsControlItemContainer));
            pickerItemStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadAppSurfaceColor"));
            pickerItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Microsoft.Maui.Controls.VisualElement.MinimumHeightRequestProperty,
                Value = isMobile ? 40d : 28d
            });
            pickerItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty,
                Value = isMobile ? new global::Microsoft.Maui.Thickness(8d, 10d) : new global::Microsoft.Maui.Thickness(8d, 4d)
            });
            pickerItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.DataControls.NonVirtualizedItemsControlItemContainer.TextMarginProperty,
                Value = new global::Microsoft.Maui.Thickness(0d)
            });
            this.Add("ChatPickerItemStyle", pickerItemStyle);

            global::Microsoft.Maui.Controls.Style pickerSelectedItemStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.DataControls.NonVirtualizedItemsControlItemContainer));
            pickerSelectedItemStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("ChatPickerItemStyle");
            pickerSelectedItemStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadBaseHoverColor"));
            this.Add("ChatPickerSelectedItemStyle", pickerSelectedItemStyle);

            global::Microsoft.Maui.Controls.DataTemplate itemChatPickerTemplate = new global::Microsoft.Maui.Controls.DataTemplate {
                LoadTemplate = LoadItemChatPickerTemplate
            };
            this.Add("ItemChatPickerTemplate", itemChatPickerTemplate);

            global::Microsoft.Maui.Controls.DataTemplate cardChatPickerTemplate = new global::Microsoft.Maui.Controls.DataTemplate {
                LoadTemplate = LoadCardChatPickerTemplate
            };
            this.Add("CardChatPickerTemplate", cardChatPickerTemplate);

            global::Microsoft.Maui.Controls.DataTemplate dateChatPickerTemplate = new global::Microsoft.Maui.Controls.DataTemplate {
                LoadTemplate = LoadDateChatPickerTemplate
            };
            this.Add("DateChatPickerTemplate", dateChatPickerTemplate);

            global::Microsoft.Maui.Controls.DataTemplate timeChatPickerTemplate = new global::Microsoft.Maui.Controls.DataTemplate {
                LoadTemplate = LoadTimeChatPickerTemplate
            };
            this.Add("TimeChatPickerTemplate", timeChatPickerTemplate);

            global::Microsoft.Maui.Controls.ControlTemplate timeChatPickerViewTemplate = new global::Microsoft.Maui.Controls.ControlTemplate {
                LoadTemplate = LoadTimeChatPickerViewTemplate
            };
            this.Add("TimeChatPickerViewTemplate", timeChatPickerViewTemplate);

            global::Microsoft.Maui.Controls.Style timePickerViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.TimePickerView));
            timePickerViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.ChatTimePicker.ControlTemplateProperty,
                Value = GetStaticResource("TimeChatPickerViewTemplate")
            });
            this.Add(timePickerViewStyle);

            global::Telerik.Maui.Controls.Chat.ChatPickerTemplateSelector pickerTemplateSelector = new global::Telerik.Maui.Controls.Chat.ChatPickerTemplateSelector();
            pickerTemplateSelector.ItemPickerTemplate = (global::Microsoft.Maui.Controls.DataTemplate)GetStaticResource("ItemChatPickerTemplate");
            pickerTemplateSelector.DatePickerTemplate = (global::Microsoft.Maui.Controls.DataTemplate)GetStaticResource("DateChatPickerTemplate");
            pickerTemplateSelector.TimePickerTemplate = (global::Microsoft.Maui.Controls.DataTemplate)GetStaticResource("TimeChatPickerTemplate");
            pickerTemplateSelector.CardPickerTemplate = (global::Microsoft.Maui.Controls.DataTemplate)GetStaticResource("CardChatPickerTemplate");
            this.Add("ChatPickerTemplateSelector", pickerTemplateSelector);

            global::Microsoft.Maui.Controls.ControlTemplate chatPickerControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate {
                LoadTemplate = LoadRadChatPickerControlTemplate
            };
            this.Add("RadChatPickerControlTemplate", chatPickerControlTemplate);

            global::Microsoft.Maui.Controls.Style chatPickerStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.RadChatPicker));
            chatPickerStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.RadChatPicker.ControlTemplateProperty,
                Value = GetStaticResource("RadChatPickerControlTemplate")
            });
            chatPickerStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.Chat.RadChatPicker.TemplateSelectorProperty,
                Value = GetStaticResource("ChatPickerTemplateSelector")
            });
            chatPickerStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.RadChatPicker.HeaderTextColorProperty, "RadOnAppSurfaceColor"));
            chatPickerStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.RadChatPicker.HeaderBackgroundColorProperty, "RadAppSurfaceColor"));
            chatPickerStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.RadChatPicker.FooterBackgroundColorProperty, "RadAppSurfaceColor"));
            chatPickerStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.RadChatPicker.OkButtonTextColorProperty, "RadOnPrimaryColor"));
            chatPickerStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.Chat.RadChatPicker.CancelButtonTextColorProperty, "RadOnAppSurfaceColor"));
            this.Add("RadChatPickerStyle", chatPickerStyle);

            global::Microsoft.Maui.Controls.Style implicitChatPickerStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.Chat.RadChatPicker));
            implicitChatPickerStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("RadChatPickerStyle");
            this.Add(implicitChatPickerStyle);

            global::Microsoft.Maui.Controls.FontImageSource sendMessageButtonImageSource = new global::Microsoft.Maui.Controls.FontImageSource();
            sendMessageButtonImageSource.FontFamily = global::Telerik.Maui.TelerikFont.Name;
            sendMessageButtonImageSource.Glyph = global::Telerik.Maui.TelerikFont.IconSendMessage;
            sendMessageButtonImageSource.SetDynamicResource(global::Microsoft.Maui.Controls.FontImageSource.ColorProperty, "RadOnAppSurfaceColor");
            sendMessageButtonImageSource.Size = global::Microsoft.Maui.Devices.DeviceInfo.Platform == global::Microsoft.Maui.Devices.DevicePlatform.WinUI ? 22d : 24d;
            this.Add("ChatSendMessageButtonImageSource", sendMessageButtonImageSource);

            global::Microsoft.Maui.Controls.Style chatStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadChat));
            chatStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty, "RadSurfaceColor"));
            chatStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.RadChat.InputAreaBackgroundColorProperty, "RadAppSurfaceColor"));
            chatStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.RadChat.ItemTemplateSelectorProperty,
                Value = GetStaticResource("ChatItemTemplateSelector")
            });
            chatStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter {
                Property = global::Telerik.Maui.Controls.RadChat.SendMessageButtonImageProperty,
                Value = GetStaticResource("ChatSendMessageButtonImageSource")
            });
            this.Add("RadChatStyle", chatStyle);

            global::Microsoft.Maui.Controls.Style implicitChatStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadChat));
            implicitChatStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)GetStaticResource("RadChatStyle");
            this.Add(implicitChatStyle);
        }

        /// <summary>
        /// The value is a resource key looked up when the style applies, so colors follow theme
        /// changes.
        /// </summary>
        private static global::Microsoft.Maui.Controls.Setter DynamicSetter(global::Microsoft.Maui.Controls.BindableProperty property, string key) {
            return new global::Microsoft.Maui.Controls.Setter {
                Property = property,
                Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource(key)
            };
        }

        /// <summary>
        /// Looks in this dictionary first, then the application's resources, and throws if neither
        /// has the key.
        /// </summary>
        private object GetStaticResource(string key) {
            if (this.TryGetValue(key, out object value))
                return value;
            global::Microsoft.Maui.Controls.Application application = global::Microsoft.Maui.Controls.Application.Current;
            if (application != null && application.Resources.TryGetValue(key, out value))
                return value;
            throw new global::System.Collections.Generic.KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
#pragma warning restore
