/*
 * Builds keyed autocomplete styles and templates; the main style references the earlier ones, so
 * they must be created first.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Telerik.Maui;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles;

public partial class AutoComplete : ResourceDictionary
{
    /// <summary>
    /// Outline and flat variants inherit the main style via BasedOn; an unkeyed copy makes it the
    /// implicit default.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    private void InitializeComponent()
    {
        string fontFamily = global::Telerik.Maui.TelerikFont.Name;
        global::Microsoft.Maui.Controls.Setter setter = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.FontFamilyProperty, Value = fontFamily };
        global::Microsoft.Maui.Controls.Setter setter2 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.FontSizeProperty, Value = 12d };
        global::Microsoft.Maui.Controls.Setter setter3 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.ContentProperty, Value = "\uE84E" };
        global::Microsoft.Maui.Controls.Setter setter4 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColorAlpha50") };
        global::Microsoft.Maui.Controls.Setter setter5 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.BackgroundProperty, Value = Microsoft.Maui.Controls.Brush.Transparent };
        global::Microsoft.Maui.Controls.Setter setter6 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.BorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness(0d) };
        global::Microsoft.Maui.Controls.Setter setter7 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.PaddingProperty, Value = new global::Microsoft.Maui.Thickness(0d) };
        global::Microsoft.Maui.Controls.Setter setter8 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.View.MarginProperty, Value = new global::Microsoft.Maui.Thickness(0d, 0d, 4d, 0d) };
        global::Microsoft.Maui.Controls.Setter setter9 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, Value = 20d };
        global::Microsoft.Maui.Controls.Setter setter10 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, Value = 20d };
        global::Microsoft.Maui.Controls.Setter setter11 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center };
        global::Microsoft.Maui.Controls.Setter setter12 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center };
        global::Microsoft.Maui.Controls.VisualStateGroup visualStateGroup = new global::Microsoft.Maui.Controls.VisualStateGroup
        {
            Name = "CommonStates"
        };
        global::Microsoft.Maui.Controls.VisualState visualState = new global::Microsoft.Maui.Controls.VisualState { Name = "Normal", Setters = { new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColorAlpha50") } } };
        global::Microsoft.Maui.Controls.VisualState visualState2 = new global::Microsoft.Maui.Controls.VisualState { Name = "PointerOver", Setters = { new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColor") } } };
        global::Microsoft.Maui.Controls.VisualState visualState3 = new global::Microsoft.Maui.Controls.VisualState { Name = "Pressed", Setters = { new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColor") } } };
        global::Microsoft.Maui.Controls.VisualState visualState4 = new global::Microsoft.Maui.Controls.VisualState { Name = "Disabled", Setters = { new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColorAlpha50") } } };
        visualStateGroup.States.Add(visualState);
        visualStateGroup.States.Add(visualState2);
        visualStateGroup.States.Add(visualState3);
        visualStateGroup.States.Add(visualState4);
        global::Microsoft.Maui.Controls.VisualStateGroupList visualStateGroupList = new global::Microsoft.Maui.Controls.VisualStateGroupList();
        visualStateGroupList.Add(visualStateGroup);
        global::Microsoft.Maui.Controls.Setter setter13 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = visualStateGroupList };
        global::Microsoft.Maui.Controls.Style style = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadTemplatedButton)) { Setters = { setter, setter2, setter3, setter4, setter5, setter6, setter7, setter8, setter9, setter10, setter11, setter12, setter13 } };
        this.Add("AutoCompleteClearButtonStyle", style);
        string fontFamily2 = global::Telerik.Maui.TelerikFont.Name;
        global::Microsoft.Maui.Controls.Setter setter14 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.FontFamilyProperty, Value = fontFamily2 };
        global::Microsoft.Maui.Controls.Setter setter15 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.FontSizeProperty, Value = 12d };
        string iconCancel = global::Telerik.Maui.TelerikFont.IconCancel2;
        global::Microsoft.Maui.Controls.Setter setter16 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.ContentProperty, Value = iconCancel };
        global::Microsoft.Maui.Controls.Setter setter17 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColor") };
        global::Microsoft.Maui.Controls.Setter setter18 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.BackgroundProperty, Value = Microsoft.Maui.Controls.Brush.Transparent };
        global::Microsoft.Maui.Controls.Setter setter19 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.BorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness(0d) };
        global::Microsoft.Maui.Controls.Setter setter20 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.PaddingProperty, Value = new global::Microsoft.Maui.Thickness(0d) };
        global::Microsoft.Maui.Controls.Setter setter21 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, Value = 16d };
        global::Microsoft.Maui.Controls.Setter setter22 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, Value = 16d };
        global::Microsoft.Maui.Controls.Setter setter23 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center };
        global::Microsoft.Maui.Controls.Setter setter24 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center };
        global::Microsoft.Maui.Controls.VisualStateGroup visualStateGroup2 = new global::Microsoft.Maui.Controls.VisualStateGroup
        {
            Name = "CommonStates"
        };
        global::Microsoft.Maui.Controls.VisualState visualState5 = new global::Microsoft.Maui.Controls.VisualState { Name = "Normal" };
        global::Microsoft.Maui.Controls.VisualState visualState6 = new global::Microsoft.Maui.Controls.VisualState { Name = "PointerOver" };
        global::Microsoft.Maui.Controls.VisualState visualState7 = new global::Microsoft.Maui.Controls.VisualState { Name = "Pressed" };
        global::Microsoft.Maui.Controls.VisualState visualState8 = new global::Microsoft.Maui.Controls.VisualState { Name = "Disabled" };
        visualStateGroup2.States.Add(visualState5);
        visualStateGroup2.States.Add(visualState6);
        visualStateGroup2.States.Add(visualState7);
        visualStateGroup2.States.Add(visualState8);
        global::Microsoft.Maui.Controls.VisualStateGroupList visualStateGroupList2 = new global::Microsoft.Maui.Controls.VisualStateGroupList();
        visualStateGroupList2.Add(visualStateGroup2);
        global::Microsoft.Maui.Controls.Setter setter25 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = visualStateGroupList2 };
        global::Microsoft.Maui.Controls.Style style2 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadTemplatedButton)) { Setters = { setter14, setter15, setter16, setter17, setter18, setter19, setter20, setter21, setter22, setter23, setter24, setter25 } };
        this.Add("AutoCompleteTokenClearButtonStyle", style2);
        global::Microsoft.Maui.Controls.DataTemplate dataTemplate = new global::Microsoft.Maui.Controls.DataTemplate();
        dataTemplate.LoadTemplate = new ShowMoreTemplate { parentValues = new object[] { dataTemplate, this }, root = this }.LoadDataTemplate;
        this.Add("AutoCompleteShowMoreTemplate", dataTemplate);
        global::Microsoft.Maui.Controls.DataTemplate dataTemplate2 = new global::Microsoft.Maui.Controls.DataTemplate();
        dataTemplate2.LoadTemplate = new OutlineShowMoreTemplate { parentValues = new object[] { dataTemplate2, this }, root = this }.LoadDataTemplate;
        this.Add("OutlineAutoCompleteShowMoreTemplate", dataTemplate2);
        global::Microsoft.Maui.Controls.DataTemplate dataTemplate3 = new global::Microsoft.Maui.Controls.DataTemplate();
        dataTemplate3.LoadTemplate = new TokenTemplate { parentValues = new object[] { dataTemplate3, this }, root = this }.LoadDataTemplate;
        this.Add("AutoCompleteTokenTemplate", dataTemplate3);
        global::Microsoft.Maui.Controls.DataTemplate dataTemplate4 = new global::Microsoft.Maui.Controls.DataTemplate();
        dataTemplate4.LoadTemplate = new OutlineTokenTemplate { parentValues = new object[] { dataTemplate4, this }, root = this }.LoadDataTemplate;
        this.Add("OutlineAutoCompleteTokenTemplate", dataTemplate4);
        global::Microsoft.Maui.Controls.DataTemplate dataTemplate5 = new global::Microsoft.Maui.Controls.DataTemplate();
        dataTemplate5.LoadTemplate = new NoResultsTemplate { parentValues = new object[] { dataTemplate5, this }, root = this }.LoadDataTemplate;
        this.Add("AutoCompleteNoResultsTemplate", dataTemplate5);
        global::Microsoft.Maui.Controls.DataTemplate dataTemplate6 = new global::Microsoft.Maui.Controls.DataTemplate();
        dataTemplate6.LoadTemplate = new SuggestionItemTemplate { parentValues = new object[] { dataTemplate6, this }, root = this }.LoadDataTemplate;
        this.Add("AutoCompleteSuggestionItemTemplate", dataTemplate6);
        global::Microsoft.Maui.Devices.DevicePlatform platform = global::Microsoft.Maui.Devices.DeviceInfo.Platform;
        global::Microsoft.Maui.Controls.Setter setter26 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadTextInput.MinimumHeightRequestProperty, Value = platform == global::Microsoft.Maui.Devices.DevicePlatform.iOS ? 19d : 0d };
        global::Microsoft.Maui.Controls.Setter setter27 = new global::Microsoft.Maui.Controls.Setter
        {
            Property = global::Telerik.Maui.Controls.RadTextInput.PaddingProperty,
            Value = platform == global::Microsoft.Maui.Devices.DevicePlatform.Android ? new global::Microsoft.Maui.Thickness(9d, 12d)
                : platform == global::Microsoft.Maui.Devices.DevicePlatform.iOS ? new global::Microsoft.Maui.Thickness(9d, 11.5d)
                : platform == global::Microsoft.Maui.Devices.DevicePlatform.MacCatalyst ? new global::Microsoft.Maui.Thickness(9d, 5.75d)
                : platform == global::Microsoft.Maui.Devices.DevicePlatform.WinUI ? new global::Microsoft.Maui.Thickness(9d, 4.5d)
                : global::Telerik.Maui.Controls.RadTextInput.PaddingProperty.DefaultValue
        };
        global::Microsoft.Maui.Controls.Style style3 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadTextInput)) { Setters = { setter26, setter27 } };
        this.Add("AutoCompleteTextInputStyle", style3);
        global::Microsoft.Maui.Controls.Setter setter28 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.FontSizeProperty, Value = 14d };
        global::Microsoft.Maui.Controls.Setter setter29 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.PlaceholderColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadSubtleColor") };
        global::Microsoft.Maui.Controls.Setter setter30 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.TextColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColor") };
        global::Microsoft.Maui.Controls.Setter setter31 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.BackgroundColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadAppSurfaceColor") };
        global::Microsoft.Maui.Controls.Setter setter32 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadBorderColor") };
        global::Microsoft.Maui.Controls.Setter setter33 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness(1d) };
        global::Microsoft.Maui.Controls.Setter setter34 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, Value = new global::Microsoft.Maui.Thickness(4d) };
        global::Microsoft.Maui.Controls.Setter setter35 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.TextInputStyleProperty, Value = style3 };
        global::Microsoft.Maui.Controls.Setter setter36 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.ClearButtonStyleProperty, Value = style };
        global::Microsoft.Maui.Controls.Setter setter37 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.SuggestionViewBackgroundColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadAppSurfaceColor") };
        global::Microsoft.Maui.Controls.Setter setter38 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.SuggestionViewBorderColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadBorderColor") };
        global::Microsoft.Maui.Controls.Setter setter39 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.SuggestionViewCornerRadiusProperty, Value = new global::Microsoft.Maui.Thickness(0d) };
        global::Microsoft.Maui.Controls.Setter setter40 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.SuggestionViewBorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness(1d) };
        global::Microsoft.Maui.Controls.Setter setter41 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.SuggestionItemHighlightTextColorProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadPrimaryColor") };
        global::Microsoft.Maui.Controls.Setter setter42 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.SuggestionItemTemplateProperty, Value = dataTemplate6 };
        global::Microsoft.Maui.Controls.Setter setter43 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.TokenTemplateProperty, Value = dataTemplate3 };
        global::Microsoft.Maui.Controls.Setter setter44 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.NoResultsTemplateProperty, Value = dataTemplate5 };
        global::Microsoft.Maui.Controls.Setter setter45 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.ShowMoreTemplateProperty, Value = dataTemplate };
        global::Microsoft.Maui.Controls.VisualStateGroup visualStateGroup3 = new global::Microsoft.Maui.Controls.VisualStateGroup
        {
            Name = "CommonStates"
        };
        global::Microsoft.Maui.Controls.Setter setter46 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadBorderColor") };
        global::Microsoft.Maui.Controls.VisualState visualState9 = new global::Microsoft.Maui.Controls.VisualState { Name = "Normal", Setters = { setter46 } };
        global::Microsoft.Maui.Controls.Setter setter47 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadBorderAltColor") };
        global::Microsoft.Maui.Controls.VisualState visualState10 = new global::Microsoft.Maui.Controls.VisualState { Name = "MouseOver", Setters = { setter47 } };
        global::Microsoft.Maui.Controls.Setter setter48 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadBorderColor") };
        global::Microsoft.Maui.Controls.VisualState visualState11 = new global::Microsoft.Maui.Controls.VisualState { Name = "Focused", Setters = { setter48 } };
        global::Microsoft.Maui.Controls.Setter setter49 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadBorderColor") };
        global::Microsoft.Maui.Controls.Setter setter50 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualElement.OpacityProperty, Value = 0.6 };
        global::Microsoft.Maui.Controls.VisualState visualState12 = new global::Microsoft.Maui.Controls.VisualState { Name = "Disabled", Setters = { setter49, setter50 } };
        visualStateGroup3.States.Add(visualState9);
        visualStateGroup3.States.Add(visualState10);
        visualStateGroup3.States.Add(visualState11);
        visualStateGroup3.States.Add(visualState12);
        global::Microsoft.Maui.Controls.VisualStateGroupList visualStateGroupList3 = new global::Microsoft.Maui.Controls.VisualStateGroupList();
        visualStateGroupList3.Add(visualStateGroup3);
        global::Microsoft.Maui.Controls.Setter setter51 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = visualStateGroupList3 };
        global::Microsoft.Maui.Controls.Style style4 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadAutoComplete)) { Setters = { setter28, setter29, setter30, setter31, setter32, setter33, setter34, setter35, setter36, setter37, setter38, setter39, setter40, setter41, setter42, setter43, setter44, setter45, setter51 } };
        this.Add("RadAutoCompleteStyle", style4);
        global::Microsoft.Maui.Controls.Style style5 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadAutoComplete)) { BasedOn = style4 };
        this.Add(style5);
        global::Microsoft.Maui.Controls.Style style6 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadAutoComplete)) { BasedOn = style4 };
        global::Microsoft.Maui.Controls.Setter setter52 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.BackgroundColorProperty, Value = Microsoft.Maui.Graphics.Colors.Transparent };
        global::Microsoft.Maui.Controls.Setter setter53 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColorAlpha50") };
        global::Microsoft.Maui.Controls.Setter setter54 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.TokenTemplateProperty, Value = dataTemplate4 };
        global::Microsoft.Maui.Controls.Setter setter55 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.ShowMoreTemplateProperty, Value = dataTemplate2 };
        global::Microsoft.Maui.Controls.VisualStateGroup visualStateGroup4 = new global::Microsoft.Maui.Controls.VisualStateGroup
        {
            Name = "CommonStates"
        };
        global::Microsoft.Maui.Controls.Setter setter56 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColorAlpha50") };
        global::Microsoft.Maui.Controls.VisualState visualState13 = new global::Microsoft.Maui.Controls.VisualState { Name = "Normal", Setters = { setter56 } };
        global::Microsoft.Maui.Controls.Setter setter57 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColorAlpha80") };
        global::Microsoft.Maui.Controls.VisualState visualState14 = new global::Microsoft.Maui.Controls.VisualState { Name = "MouseOver", Setters = { setter57 } };
        global::Microsoft.Maui.Controls.Setter setter58 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColorAlpha50") };
        global::Microsoft.Maui.Controls.VisualState visualState15 = new global::Microsoft.Maui.Controls.VisualState { Name = "Focused", Setters = { setter58 } };
        global::Microsoft.Maui.Controls.Setter setter59 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource("RadOnAppSurfaceColorAlpha50") };
        global::Microsoft.Maui.Controls.Setter setter60 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualElement.OpacityProperty, Value = 0.6 };
        global::Microsoft.Maui.Controls.VisualState visualState16 = new global::Microsoft.Maui.Controls.VisualState { Name = "Disabled", Setters = { setter59, setter60 } };
        visualStateGroup4.States.Add(visualState13);
        visualStateGroup4.States.Add(visualState14);
        visualStateGroup4.States.Add(visualState15);
        visualStateGroup4.States.Add(visualState16);
        global::Microsoft.Maui.Controls.VisualStateGroupList visualStateGroupList4 = new global::Microsoft.Maui.Controls.VisualStateGroupList();
        visualStateGroupList4.Add(visualStateGroup4);
        global::Microsoft.Maui.Controls.Setter setter61 = new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = visualStateGroupList4 };
        style6.Setters.Add(setter52);
        style6.Setters.Add(setter53);
        style6.Setters.Add(setter54);
        style6.Setters.Add(setter55);
        style6.Setters.Add(setter61);
        this.Add("RadOutlineAutoCompleteStyle", style6);
        global::Microsoft.Maui.Controls.Setter setter62 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadAutoComplete.BackgroundColorProperty, Value = Microsoft.Maui.Graphics.Colors.Transparent };
        global::Microsoft.Maui.Controls.Setter setter63 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness(0d, 0d, 0d, 1d) };
        global::Microsoft.Maui.Controls.Setter setter64 = new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, Value = new global::Microsoft.Maui.Thickness(4d, 4d, 0d, 0d) };
        global::Microsoft.Maui.Controls.Style style8 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadAutoComplete)) { BasedOn = style4, Setters = { setter62, setter63, setter64 } };
        this.Add("RadFlatAutoCompleteStyle", style8);
    }
}
