/*
 * Builds a resource dictionary in code that holds styles, visual-state groups and templates for
 * RadAutoComplete and its buttons, each stored under a string key, plus an implicit style based on
 * the keyed one. PlatformValue picks per-platform values once, at construction, from the current
 * device platform.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Telerik.Maui;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform
{
    namespace Styles
    {
        //===================================================
        //Partial Class to Insert Control Theming.
        //===================================================
        [XamlCompilation(XamlCompilationOptions.Compile)]
        public partial class AutoComplete : ResourceDictionary
        {
            public AutoComplete()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Some state groups, such as clearButtonStatesApple, are shared by several platforms,
            /// so changing one instance changes all of them.
            /// </summary>
            private void InitializeComponent()
            {
                var textInputStyle = new Style(typeof(RadTextInput));
                textInputStyle.Setters.Add(CreateSetter(RadTextInput.PaddingProperty,
                    PlatformValue(default(Thickness), new Thickness(8, 12, 8, 13), new Thickness(8), new Thickness(6), new Thickness(10, 5.5))));
                textInputStyle.Setters.Add(CreateSetter(InputView.IsSpellCheckEnabledProperty, false));
                Add("AutoCompleteTextInputStyle", textInputStyle);

                var clearButtonStatesAndroid = CreateCommonStates(
                    CreateState("Normal"),
                    CreateState("PointerOver"),
                    CreateState("Pressed"),
                    CreateState("Disabled",
                        CreateSetter(RadTemplatedButton.TextColorProperty, Dynamic("RadEntryDisabledTextColor"))));
                Add("AutoCompleteClearButtonVisualStates_Android", clearButtonStatesAndroid);

                var clearButtonStatesApple = CreateCommonStates(
                    CreateState("Normal"),
                    CreateState("PointerOver"),
                    CreateState("Pressed",
                        CreateSetter(RadTemplatedButton.TextColorProperty, Dynamic("RadOnAppSurfaceColorAlpha14"))),
                    CreateState("Disabled",
                        CreateSetter(RadTemplatedButton.TextColorProperty, Dynamic("RadEntryDisabledTextColor"))));
                Add("AutoCompleteClearButtonVisualStates_iOS_MacCatalyst", clearButtonStatesApple);

                var clearButtonStatesWinUI = CreateCommonStates(
                    CreateState("Normal"),
                    CreateState("PointerOver",
                        CreateSetter(RadButtonBase.BackgroundProperty, Dynamic("ClearButtonPointerOverBackground"))),
                    CreateState("Pressed",
                        CreateSetter(RadTemplatedButton.TextColorProperty, Dynamic("RadOnAppSurfaceColorAlpha62")),
                        CreateSetter(RadButtonBase.BackgroundProperty, Dynamic("ClearButtonPressedBackground"))),
                    CreateState("Disabled",
                        CreateSetter(RadTemplatedButton.TextColorProperty, Dynamic("RadEntryDisabledTextColor"))));
                Add("AutoCompleteClearButtonVisualStates_WinUI", clearButtonStatesWinUI);

                var clearButtonStyle = new Style(typeof(RadTemplatedButton));
                clearButtonStyle.Setters.Add(CreateSetter(RadTemplatedButton.FontFamilyProperty, TelerikFont.Name));
                clearButtonStyle.Setters.Add(CreateSetter(RadTemplatedButton.FontSizeProperty,
                    PlatformValue(15d, 14d, 15d, 15d, 8d)));
                clearButtonStyle.Setters.Add(CreateSetter(RadTemplatedButton.ContentProperty,
                    PlatformValue("\uE851", "\uE851", "\uE851", "\uE851", "\uE80A")));
                clearButtonStyle.Setters.Add(CreateSetter(RadTemplatedButton.TextColorProperty, Dynamic("RadSubtleColor")));
                clearButtonStyle.Setters.Add(CreateSetter(RadButtonBase.BackgroundProperty, Brush.Transparent));
                clearButtonStyle.Setters.Add(CreateSetter(RadButtonBase.BorderThicknessProperty, new Thickness(0)));
                clearButtonStyle.Setters.Add(CreateSetter(RadButtonBase.PaddingProperty,
                    PlatformValue(default(Thickness), new Thickness(8, 2, 4, 2), new Thickness(4, 2, 12, 2), new Thickness(4, 0, 8, 0), new Thickness(6))));
                clearButtonStyle.Setters.Add(CreateSetter(View.MarginProperty,
                    PlatformValue(new Thickness(0), new Thickness(0, 0, 8, 0), new Thickness(0), new Thickness(0), new Thickness(0, 0, 5, 0))));
                clearButtonStyle.Setters.Add(CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.Center));
                clearButtonStyle.Setters.Add(CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Center));
                clearButtonStyle.Setters.Add(CreateSetter(VisualElement.ShadowProperty, null));
                clearButtonStyle.Setters.Add(CreateSetter(VisualStateManager.VisualStateGroupsProperty,
                    PlatformValue(clearButtonStatesApple, clearButtonStatesAndroid, clearButtonStatesApple, clearButtonStatesApple, clearButtonStatesWinUI)));
                Add("AutoCompleteClearButtonStyle", clearButtonStyle);

                var itemStatesMacCatalyst = CreateCommonStates(
                    CreateState("Normal"),
                    CreateState("PointerOver",
                        CreateSetter(VisualElement.BackgroundColorProperty, Dynamic("RadPrimaryColor")),
                        CreateSetter(RadBorder.CornerRadiusProperty, new Thickness(6)),
                        CreateSetter(Label.TextColorProperty, Dynamic("RadOnPrimaryColor"), "label"),
                        CreateSetter(RadHighlightLabel.HighlightTextColorProperty, Dynamic("RadOnPrimaryColor"), "label")),
                    CreateState("Disabled"));
                Add("AutoCompleteItemVisualStates_MacCatalyst", itemStatesMacCatalyst);

                var itemStatesWinUI = CreateCommonStates(
                    CreateState("Normal"),
                    CreateState("PointerOver",
                        CreateSetter(VisualElement.BackgroundColorProperty, Dynamic("RadBaseColor"))),
                    CreateState("Disabled"));
                Add("AutoCompleteItemVisualStates_WinUI", itemStatesWinUI);

                var itemTemplate = new DataTemplate(LoadItemTemplate);
                Add("RadAutoComplete_ItemTemplate", itemTemplate);

                var tokenClearButtonStyle = new Style(typeof(RadTemplatedButton));
                tokenClearButtonStyle.Setters.Add(CreateSetter(RadTemplatedButton.FontFamilyProperty, TelerikFont.Name));
                tokenClearButtonStyle.Setters.Add(CreateSetter(RadTemplatedButton.FontSizeProperty, 12d));
                tokenClearButtonStyle.Setters.Add(CreateSetter(RadTemplatedButton.TextColorProperty, Dynamic("RadOnAppSurfaceColor")));
                tokenClearButtonStyle.Setters.Add(CreateSetter(RadButtonBase.BackgroundProperty, Brush.Transparent));
                tokenClearButtonStyle.Setters.Add(CreateSetter(RadButtonBase.BorderThicknessProperty, new Thickness(0)));
                tokenClearButtonStyle.Setters.Add(CreateSetter(RadButtonBase.PaddingProperty, new Thickness(0, 0, 10, 0)));
                tokenClearButtonStyle.Setters.Add(CreateSetter(VisualStateManager.VisualStateGroupsProperty,
                    CreateCommonStates(
                        CreateState("Normal"),
                        CreateState("PointerOver"),
                        CreateState("Pressed"),
                        CreateState("Disabled",
                            CreateSetter(RadTemplatedButton.TextColorProperty, Dynamic("RadEntryDisabledTextColor"))))));
                Add("AutoCompleteTokenClearButtonStyle_WinUI", tokenClearButtonStyle);

                var tokenTemplate = new DataTemplate(LoadTokenTemplate);
                Add("RadAutoComplete_TokenTemplate", tokenTemplate);

                var showMoreTemplate = new DataTemplate(LoadShowMoreTemplate);
                Add("RadAutoComplete_ShowMoreTemplate", showMoreTemplate);

                var noResultsTemplate = new DataTemplate(LoadNoResultsTemplate);
                Add("RadAutoComplete_NoResultsTemplate", noResultsTemplate);

                var autoCompleteStates = CreateCommonStates(
                    CreateState("Normal"),
                    CreateState("Focused"),
                    CreateState("Disabled",
                        CreateSetter(RadAutoComplete.TextColorProperty, Dynamic("RadEntryDisabledTextColor")),
                        CreateSetter(RadAutoComplete.PlaceholderColorProperty, Dynamic("RadEntryDisabledTextColor")),
                        CreateSetter(RadAutoComplete.BackgroundColorProperty, Dynamic("RadEntryDisabledBackgroundColor")),
                        CreateSetter(RadBorder.BorderBrushProperty, Dynamic("RadEntryDisabledBorderBrush"))));
                Add("RadAutoComplete_VisualStates", autoCompleteStates);

                var autoCompleteStatesAndroid = CreateCommonStates(
                    CreateState("Normal"),
                    CreateState("Focused",
                        CreateSetter(RadBorder.BorderBrushProperty, Dynamic("RadEntryFocusedBorderBrush")),
                        CreateSetter(RadBorder.BorderThicknessProperty, new Thickness(0, 0, 0, 2))),
                    CreateState("Disabled",
                        CreateSetter(RadAutoComplete.TextColorProperty, Dynamic("RadEntryDisabledTextColor")),
                        CreateSetter(RadAutoComplete.PlaceholderColorProperty, Dynamic("RadEntryDisabledTextColor")),
                        CreateSetter(RadBorder.BorderBrushProperty, Dynamic("RadEntryDisabledBorderBrush"))));
                Add("RadAutoComplete_VisualStates_Android", autoCompleteStatesAndroid);

                var autoCompleteStatesWinUI = CreateCommonStates(
                    CreateState("Normal"),
                    CreateState("MouseOver",
                        CreateSetter(RadAutoComplete.BackgroundColorProperty, Dynamic("RadSurfaceAltColorDarken2Alpha50"))),
                    CreateState("Focused",
                        CreateSetter(RadAutoComplete.BackgroundColorProperty, Dynamic("RadEntryFocusedBackgroundColor")),
                        CreateSetter(RadBorder.BorderBrushProperty, Dynamic("RadEntryFocusedBorderBrush"))),
                    CreateState("Disabled",
                        CreateSetter(RadAutoComplete.TextColorProperty, Dynamic("RadEntryDisabledTextColor")),
                        CreateSetter(RadAutoComplete.PlaceholderColorProperty, Dynamic("RadEntryDisabledTextColor")),
                        CreateSetter(RadAutoComplete.BackgroundColorProperty, Dynamic("RadEntryDisabledBackgroundColor")),
                        CreateSetter(RadBorder.BorderBrushProperty, Dynamic("RadEntryDisabledBorderBrush"))));
                Add("RadAutoComplete_VisualStates_WinUI", autoCompleteStatesWinUI);

                var controlTemplate = new ControlTemplate(LoadControlTemplate);
                Add("RadAutoComplete_ControlTemplate", controlTemplate);

                var autoCompleteStyle = new Style(typeof(RadAutoComplete));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.ControlTemplateProperty, controlTemplate));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.PlaceholderColorProperty, Dynamic("RadSubtleColor")));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.TextColorProperty, Dynamic("RadOnAppSurfaceColor")));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.BackgroundColorProperty, Dynamic("RadEntryBackgroundColor")));
                autoCompleteStyle.Setters.Add(CreateSetter(RadBorder.BorderBrushProperty, Dynamic("RadEntryBorderBrush")));
                autoCompleteStyle.Setters.Add(CreateSetter(RadBorder.BorderThicknessProperty,
                    PlatformValue(new Thickness(1), new Thickness(0, 0, 0, 1), new Thickness(1), new Thickness(1), new Thickness(1))));
                autoCompleteStyle.Setters.Add(CreateSetter(RadBorder.CornerRadiusProperty,
                    PlatformValue(default(Thickness), new Thickness(4, 4, 0, 0), new Thickness(10), new Thickness(6), new Thickness(4))));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.TextInputStyleProperty, textInputStyle));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.ClearButtonStyleProperty, clearButtonStyle));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.SuggestionViewBackgroundColorProperty, Dynamic("InputDropDownBackgroundColor")));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.SuggestionViewBorderColorProperty, Dynamic("InputDropDownBorderColor")));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.SuggestionViewCornerRadiusProperty,
                    PlatformValue(new Thickness(8), new Thickness(4), new Thickness(12), new Thickness(8), new Thickness(8))));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.SuggestionViewBorderThicknessProperty, new Thickness(1)));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.SuggestionItemHighlightTextColorProperty, Dynamic("RadPrimaryColor")));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.SuggestionItemTemplateProperty, itemTemplate));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.TokenTemplateProperty, tokenTemplate));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.ShowMoreTemplateProperty, showMoreTemplate));
                autoCompleteStyle.Setters.Add(CreateSetter(RadAutoComplete.NoResultsTemplateProperty, noResultsTemplate));
                autoCompleteStyle.Setters.Add(CreateSetter(VisualStateManager.VisualStateGroupsProperty,
                    PlatformValue(autoCompleteStates, autoCompleteStatesAndroid, autoCompleteStates, autoCompleteStates, autoCompleteStatesWinUI)));
                Add("RadAutoCompleteStyle", autoCompleteStyle);

                var implicitAutoCompleteStyle = new Style(typeof(RadAutoComplete));
                implicitAutoCompleteStyle.BasedOn = autoCompleteStyle;
                Add(implicitAutoCompleteStyle);
            }

            /// <summary>
            /// Argument order is default, Android, iOS, MacCatalyst, WinUI; for example,
            /// PlatformValue(15d, 14d, 15d, 15d, 8d) yields 8 on WinUI.
            /// </summary>
            private static T PlatformValue<T>(T defaultValue, T android, T iOS, T macCatalyst, T winUI)
            {
                var platform = DeviceInfo.Current.Platform;
                if (platform == DevicePlatform.Android)
                    return android;
                if (platform == DevicePlatform.iOS)
                    return iOS;
                if (platform == DevicePlatform.MacCatalyst)
                    return macCatalyst;
                if (platform == DevicePlatform.WinUI)
                    return winUI;
                return defaultValue;
            }

            private static Microsoft.Maui.Controls.Internals.DynamicResource Dynamic(string key)
            {
                return new Microsoft.Maui.Controls.Internals.DynamicResource(key);
            }

            private static Setter CreateSetter(BindableProperty property, object value, string targetName = null)
            {
                var setter = new Setter { Property = property, Value = value };
                // A target name points the setter at a named template element, as "label" does in
                // the Mac Catalyst item states.
                if (targetName != null)
                    setter.TargetName = targetName;
                return setter;
            }

            private static VisualState CreateState(string name, params Setter[] setters)
            {
                var state = new VisualState { Name = name };
                foreach (var setter in setters)
                    state.Setters.Add(setter);
                return state;
            }

            private static VisualStateGroupList CreateCommonStates(params VisualState[] states)
            {
                // The group is named CommonStates, and each list holds just this one group.
                var group = new VisualStateGroup { Name = "CommonStates" };
                foreach (var state in states)
                    group.States.Add(state);

                var groups = new VisualStateGroupList();
                groups.Add(group);
                return groups;
            }
        }
    }
}
