/*
 * Builds the image editor theme's styles and templates in code and adds them to this dictionary,
 * either under a key or implicitly by type. FindResource resolves earlier entries, so each style
 * must be added before any style that looks it up.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles;

public partial class ImageEditor : global::Microsoft.Maui.Controls.ResourceDictionary {

    private void InitializeComponent() {
        var headerLabelStyle = new Style(typeof(Label));
        headerLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
        headerLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = OnPlatform(20d, macCatalyst: 22d) });
        headerLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
        headerLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 4, 0, 32) });
        this.Add("ImageEditorOptionsToolbarItemViewContentHeaderLabelStyle", headerLabelStyle);

        var captionLabelStyle = new Style(typeof(Label));
        captionLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
        captionLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = OnPlatform(14d, macCatalyst: 13d) });
        captionLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = OnPlatform(new Thickness(0, 0, 0, 2), macCatalyst: new Thickness(0, 0, 0, 3)) });
        this.Add("ImageEditorOptionsToolbarItemViewContentCaptionLabelStyle", captionLabelStyle);

        var zoomItemStyle = new Style(typeof(ImageEditorZoomToolbarItemView));
        zoomItemStyle.BasedOn = (Style)FindResource("SplitButtonToolbarItemViewStyle");
        zoomItemStyle.Setters.Add(new Setter { Property = RadBorderContentView.BorderBrushProperty, Value = new DynamicResource("RadBorderBrush") });
        zoomItemStyle.Setters.Add(new Setter { Property = RadBorderContentView.BorderThicknessProperty, Value = new Thickness(1) });
        zoomItemStyle.Setters.Add(new Setter { Property = VisualElement.MinimumWidthRequestProperty, Value = 180d });
        zoomItemStyle.Setters.Add(new Setter { Property = LabelToolbarItemView.DisplayOptionsProperty, Value = ToolbarItemDisplayOptions.Image | ToolbarItemDisplayOptions.Text });
        this.Add(zoomItemStyle);

        var cropItemStyle = new Style(typeof(ImageEditorCropOptionsToolbarItemView));
        cropItemStyle.BasedOn = (Style)FindResource("ButtonToolbarItemViewBaseStyle");
        this.Add(cropItemStyle);

        var resizeItemStyle = new Style(typeof(ImageEditorResizeOptionsToolbarItemView));
        resizeItemStyle.BasedOn = (Style)FindResource("ButtonToolbarItemViewBaseStyle");
        this.Add(resizeItemStyle);

        var filterItemStyle = new Style(typeof(ImageEditorFilterOptionsToolbarItemView));
        filterItemStyle.BasedOn = (Style)FindResource("ButtonToolbarItemViewBaseStyle");
        this.Add(filterItemStyle);

        var applyStyle = new Style(typeof(ButtonToolbarItemView));
        applyStyle.BasedOn = (Style)FindResource("ButtonToolbarItemViewBaseStyle");
        applyStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
        this.Add("ImageEditorToolbarApplyStyle", applyStyle);

        var cancelStyle = new Style(typeof(ButtonToolbarItemView));
        cancelStyle.BasedOn = (Style)FindResource("ButtonToolbarItemViewBaseStyle");
        cancelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
        this.Add("ImageEditorToolbarCancelStyle", cancelStyle);

        var titleStyle = new Style(typeof(LabelToolbarItemView));
        titleStyle.BasedOn = (Style)FindResource("LabelToolbarItemViewStyle");
        titleStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
        titleStyle.Setters.Add(new Setter { Property = LabelToolbarItemView.DisplayOptionsProperty, Value = ToolbarItemDisplayOptions.Text });
        this.Add("ImageEditorToolbarTitleStyle", titleStyle);

        var sliderStyle = new Style(typeof(SliderToolbarItemView));
        sliderStyle.BasedOn = (Style)FindResource("SliderToolbarItemViewStyle");
        sliderStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
        this.Add("ImageEditorToolbarSliderStyle", sliderStyle);

        var pickerStyle = new Style(typeof(ListPickerButtonToolbarItemView));
        pickerStyle.BasedOn = (Style)FindResource("ButtonToolbarItemViewStyle");
        pickerStyle.Setters.Add(new Setter { Property = LabelToolbarItemView.DisplayOptionsProperty, Value = ToolbarItemDisplayOptions.Text });
        pickerStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
        pickerStyle.Setters.Add(new Setter { Property = LabelToolbarItemView.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
        pickerStyle.Setters.Add(new Setter { Property = DropDownButtonToolbarItemView.IsDropDownIndicatorVisibleProperty, Value = false });
        this.Add("ImageEditorToolbarPickerStyle", pickerStyle);

        var applyButtonStyle = new Style(typeof(RadButton));
        applyButtonStyle.BasedOn = (Style)FindResource("RadButtonStyle");
        applyButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.TextColorProperty, Value = OnPlatform(new DynamicResource("RadOnAppSurfaceColor"), macCatalyst: new DynamicResource("RadOnPrimaryColor")) });
        applyButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.FontSizeProperty, Value = OnPlatform(14d, macCatalyst: 13d) });
        applyButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = OnPlatform(new DynamicResource("RadBaseColor"), iOS: Colors.Transparent, macCatalyst: new DynamicResource("RadPrimaryColor")) });
        applyButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.BorderWidthProperty, Value = OnPlatform(0d, macCatalyst: 1d, winUI: 1d) });
        applyButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.CornerRadiusProperty, Value = OnPlatform(0, macCatalyst: 5, winUI: 4) });
        var buttonVisualStates = FindResource("RadButtonVisualStates");
        var buttonVisualStatesWinUI = FindResource("RadButtonVisualStates_WinUI");
        applyButtonStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = OnPlatform(buttonVisualStates, winUI: buttonVisualStatesWinUI) });
        this.Add("ImageEditorOptionsToolbarItemViewContentApplyButtonStyle", applyButtonStyle);

        var cancelButtonStyle = new Style(typeof(RadButton));
        cancelButtonStyle.BasedOn = (Style)FindResource("RadButtonStyle");
        cancelButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
        cancelButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.BorderColorProperty, Value = new DynamicResource("RadBorderColor") });
        cancelButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.FontSizeProperty, Value = OnPlatform(14d, macCatalyst: 13d) });
        cancelButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.BorderWidthProperty, Value = OnPlatform(0d, macCatalyst: 1d, winUI: 1d) });
        cancelButtonStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Button.CornerRadiusProperty, Value = OnPlatform(0, macCatalyst: 5, winUI: 4) });
        this.Add("ImageEditorOptionsToolbarItemViewContentCancelButtonStyle", cancelButtonStyle);

        var optionsContentStyle = new Style(typeof(ImageEditorOptionsToolbarItemViewContent));
        optionsContentStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 300d });
        optionsContentStyle.Setters.Add(new Setter { Property = ImageEditorOptionsToolbarItemViewContent.HeaderLabelStyleProperty, Value = FindResource("ImageEditorOptionsToolbarItemViewContentHeaderLabelStyle") });
        optionsContentStyle.Setters.Add(new Setter { Property = ImageEditorOptionsToolbarItemViewContent.CaptionLabelStyleProperty, Value = FindResource("ImageEditorOptionsToolbarItemViewContentCaptionLabelStyle") });
        optionsContentStyle.Setters.Add(new Setter { Property = ImageEditorOptionsToolbarItemViewContent.ApplyButtonStyleProperty, Value = FindResource("ImageEditorOptionsToolbarItemViewContentApplyButtonStyle") });
        optionsContentStyle.Setters.Add(new Setter { Property = ImageEditorOptionsToolbarItemViewContent.CancelButtonStyleProperty, Value = FindResource("ImageEditorOptionsToolbarItemViewContentCancelButtonStyle") });
        this.Add("ImageEditorOptionsToolbarItemViewContentStyle", optionsContentStyle);

        var cropContentTemplate = new ControlTemplate(LoadCropOptionsContent);
        this.Add("ImageEditorCropOptionsToolbarItemViewContentControlTemplate", cropContentTemplate);

        var resizeContentTemplate = new ControlTemplate(LoadResizeOptionsContent);
        this.Add("ImageEditorResizeOptionsToolbarItemViewContentControlTemplate", resizeContentTemplate);

        var filterContentTemplate = new ControlTemplate(LoadFilterOptionsContent);
        this.Add("ImageEditorFilterOptionsToolbarItemViewContentControlTemplate", filterContentTemplate);

        var cropContentKeyedStyle = new Style(typeof(ImageEditorCropOptionsToolbarItemViewContent));
        cropContentKeyedStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 300d });
        this.Add("ImageEditorCropOptionsToolbarItemViewContentStyle", cropContentKeyedStyle);

        var resizeContentKeyedStyle = new Style(typeof(ImageEditorResizeOptionsToolbarItemViewContent));
        resizeContentKeyedStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 300d });
        this.Add("ImageEditorResizeOptionsToolbarItemViewContentStyle", resizeContentKeyedStyle);

        var filterContentKeyedStyle = new Style(typeof(ImageEditorFilterOptionsToolbarItemViewContent));
        filterContentKeyedStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 300d });
        this.Add("ImageEditorFilterOptionsToolbarItemViewContentStyle", filterContentKeyedStyle);

        var cropContentStyle = new Style(typeof(ImageEditorCropOptionsToolbarItemViewContent));
        cropContentStyle.BasedOn = (Style)FindResource("ImageEditorOptionsToolbarItemViewContentStyle");
        cropContentStyle.Setters.Add(new Setter { Property = RadCompositeContentView.ControlTemplateProperty, Value = FindResource("ImageEditorCropOptionsToolbarItemViewContentControlTemplate") });
        this.Add(cropContentStyle);

        var resizeContentStyle = new Style(typeof(ImageEditorResizeOptionsToolbarItemViewContent));
        resizeContentStyle.BasedOn = (Style)FindResource("ImageEditorOptionsToolbarItemViewContentStyle");
        resizeContentStyle.Setters.Add(new Setter { Property = RadCompositeContentView.ControlTemplateProperty, Value = FindResource("ImageEditorResizeOptionsToolbarItemViewContentControlTemplate") });
        this.Add(resizeContentStyle);

        var filterContentStyle = new Style(typeof(ImageEditorFilterOptionsToolbarItemViewContent));
        filterContentStyle.BasedOn = (Style)FindResource("ImageEditorOptionsToolbarItemViewContentStyle");
        filterContentStyle.Setters.Add(new Setter { Property = RadCompositeContentView.ControlTemplateProperty, Value = FindResource("ImageEditorFilterOptionsToolbarItemViewContentControlTemplate") });
        this.Add(filterContentStyle);

        var toolbarStyle = new Style(typeof(RadImageEditorToolbar));
        toolbarStyle.BasedOn = (Style)FindResource("RadToolbarStyle");
        this.Add(toolbarStyle);
    }

    /// <summary>
    /// Searches this dictionary first, then the application's resources. A missing key throws
    /// instead of returning null.
    /// </summary>
    private object FindResource(string key) {
        if (this.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }

    /// <summary>
    /// A platform-specific value is used only when it is non-null. For example, OnPlatform(14d,
    /// macCatalyst: 13d) gives 14 on WinUI.
    /// </summary>
    private static object OnPlatform(object defaultValue, object iOS = null, object macCatalyst = null, object winUI = null) {
        var platform = DeviceInfo.Current.Platform;
        if (platform == DevicePlatform.iOS && iOS != null)
            return iOS;
        if (platform == DevicePlatform.MacCatalyst && macCatalyst != null)
            return macCatalyst;
        if (platform == DevicePlatform.WinUI && winUI != null)
            return winUI;
        return defaultValue;
    }
}
