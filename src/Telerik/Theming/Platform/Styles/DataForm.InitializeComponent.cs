using System.CodeDom.Compiler;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;

namespace Telerik.Theming.Platform.Styles
{
    public partial class DataForm : ResourceDictionary
    {
        [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
            var groupControlTemplate = new ControlTemplate();
            groupControlTemplate.LoadTemplate = new GroupControlTemplate { root = this, parentValues = new object[] { groupControlTemplate, this } }.LoadDataTemplate;
            Add("DataFormGroupControlTemplate", groupControlTemplate);

            var groupHeaderControlTemplate = new ControlTemplate();
            groupHeaderControlTemplate.LoadTemplate = new GroupHeaderControlTemplate { root = this, parentValues = new object[] { groupHeaderControlTemplate, this } }.LoadDataTemplate;
            Add("DataFormGroupHeaderControlTemplate", groupHeaderControlTemplate);

            var groupHeaderStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormGroupHeaderView));
            groupHeaderStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = this["DataFormGroupHeaderControlTemplate"] });
            groupHeaderStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormContentView.BorderColorProperty, Value = new DynamicResource("RadBorderColor") });
            groupHeaderStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormContentView.BorderThicknessProperty, Value = new Thickness(0d, 0d, 0d, 1d) });
            groupHeaderStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = OnPlatformValue(48d, 44d, 40d, 22d) });
            groupHeaderStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormContentView.ContentPaddingProperty, Value = OnPlatformValue(new Thickness(16d, 0d), new Thickness(16d, 0d), new Thickness(12d, 0d), new Thickness(8d, 0d)) });
            Add("DataFormGroupHeaderStyle", groupHeaderStyle);

            var groupHeaderLabelStyle = new Style(typeof(Label));
            groupHeaderLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
            groupHeaderLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = OnPlatformValue(16d, 17d, 18d, 13d) });
            groupHeaderLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            groupHeaderLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            Add("DataFormGroupHeaderLabelStyle", groupHeaderLabelStyle);

            var groupHeaderImageStyle = new Style(typeof(Image));
            groupHeaderImageStyle.Setters.Add(new Setter { Property = Image.AspectProperty, Value = Aspect.Center });
            Add("DataFormGroupHeaderImageStyle", groupHeaderImageStyle);

            var groupContentControlTemplate = new ControlTemplate();
            groupContentControlTemplate.LoadTemplate = new GroupContentControlTemplate { root = this, parentValues = new object[] { groupContentControlTemplate, this } }.LoadDataTemplate;
            Add("DataFormGroupContentControlTemplate", groupContentControlTemplate);

            var groupContentStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormGroupContentView));
            groupContentStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = this["DataFormGroupContentControlTemplate"] });
            groupContentStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormContentView.ContentPaddingProperty, Value = OnPlatformValue(new Thickness(16d, 24d), new Thickness(16d, 24d), new Thickness(12d, 20d), new Thickness(8d, 20d)) });
            Add("DataFormGroupContentStyle", groupContentStyle);

            var groupStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormGroup));
            groupStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = this["DataFormGroupControlTemplate"] });
            groupStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormGroup.ContentStyleProperty, Value = this["DataFormGroupContentStyle"] });
            groupStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormGroup.HeaderStyleProperty, Value = this["DataFormGroupHeaderStyle"] });
            groupStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormGroup.HeaderImageStyleProperty, Value = this["DataFormGroupHeaderImageStyle"] });
            groupStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormGroup.HeaderLabelStyleProperty, Value = this["DataFormGroupHeaderLabelStyle"] });
            Add("DataFormGroupStyle", groupStyle);

            var implicitGroupStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormGroup));
            implicitGroupStyle.BasedOn = (Style)this["DataFormGroupStyle"];
            Add(implicitGroupStyle);

            var editorControlTemplate = new ControlTemplate();
            editorControlTemplate.LoadTemplate = new EditorControlTemplate { root = this, parentValues = new object[] { editorControlTemplate, this } }.LoadDataTemplate;
            Add("DataFormEditorControlTemplate", editorControlTemplate);

            var editorHeaderLabelStyle = new Style(typeof(Label));
            editorHeaderLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            Add("DataFormEditorHeaderLabelStyle", editorHeaderLabelStyle);

            var editorHeaderImageStyle = new Style(typeof(Image));
            editorHeaderImageStyle.Setters.Add(new Setter { Property = Image.AspectProperty, Value = Aspect.Center });
            Add("DataFormEditorHeaderImageStyle", editorHeaderImageStyle);

            var editorErrorLabelStyle = new Style(typeof(Label));
            editorErrorLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadErrorColor") });
            editorErrorLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            Add("DataFormEditorErrorLabelStyle", editorErrorLabelStyle);

            var editorErrorImageSource = new FontImageSource();
            editorErrorImageSource.SetValue(FontImageSource.FontFamilyProperty, "TelerikFont");
            editorErrorImageSource.SetValue(FontImageSource.GlyphProperty, global::Telerik.Maui.TelerikFont.IconError);
            editorErrorImageSource.SetValue(FontImageSource.SizeProperty, OnPlatformValue(24d, 24d, 16d, 16d));
            ((IDynamicResourceHandler)editorErrorImageSource).SetDynamicResource(FontImageSource.ColorProperty, "RadErrorColor");
            Add("DataFormEditorErrorImageSource", editorErrorImageSource);

            var editorErrorImageStyle = new Style(typeof(Image));
            editorErrorImageStyle.Setters.Add(new Setter { Property = Image.AspectProperty, Value = Aspect.Center });
            Add("DataFormEditorErrorImageStyle", editorErrorImageStyle);

            var editorStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormEditor));
            editorStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = this["DataFormEditorControlTemplate"] });
            editorStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormEditor.ErrorImageSourceProperty, Value = new DynamicResource("DataFormEditorErrorImageSource") });
            editorStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormEditor.ErrorLabelStyleProperty, Value = this["DataFormEditorErrorLabelStyle"] });
            editorStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormEditor.ErrorImageStyleProperty, Value = new DynamicResource("DataFormEditorErrorImageStyle") });
            editorStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormEditor.HeaderImageStyleProperty, Value = this["DataFormEditorHeaderImageStyle"] });
            editorStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormEditor.HeaderLabelStyleProperty, Value = this["DataFormEditorHeaderLabelStyle"] });
            Add(editorStyle);

            var validationControlTemplate = new ControlTemplate();
            validationControlTemplate.LoadTemplate = new ValidationControlTemplate { root = this, parentValues = new object[] { validationControlTemplate, this } }.LoadDataTemplate;
            Add("DataFormValidationControlTemplate", validationControlTemplate);

            var validationStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormValidationView));
            validationStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = this["DataFormValidationControlTemplate"] });
            Add("DataFormValidationStyle", validationStyle);

            var implicitValidationStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormValidationView));
            implicitValidationStyle.BasedOn = (Style)this["DataFormValidationStyle"];
            Add(implicitValidationStyle);

            var errorLabelStyle = new Style(typeof(Label));
            errorLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadErrorColor") });
            errorLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            Add("DataFormErrorLabelStyle", errorLabelStyle);

            var validationSummaryControlTemplate = new ControlTemplate();
            validationSummaryControlTemplate.LoadTemplate = new ValidationSummaryControlTemplate { root = this, parentValues = new object[] { validationSummaryControlTemplate, this } }.LoadDataTemplate;
            Add("DataFormValidationSummaryControlTemplate", validationSummaryControlTemplate);

            var validationSummaryStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormValidationSummaryView));
            validationSummaryStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = this["DataFormValidationSummaryControlTemplate"] });
            validationSummaryStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormContentView.BackgroundColorProperty, Value = new DynamicResource("RadDataFormValidationSummaryBackgroundColor") });
            validationSummaryStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormContentView.CornerRadiusProperty, Value = new Thickness(3d) });
            validationSummaryStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormContentView.ContentPaddingProperty, Value = new Thickness(8d) });
            Add("DataFormValidationSummaryStyle", validationSummaryStyle);

            var validationSummaryLabelStyle = new Style(typeof(Label));
            validationSummaryLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadDataFormValidationSummaryLabelTextColor") });
            validationSummaryLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            Add("DataFormValidationSummaryLabelStyle", validationSummaryLabelStyle);

            var validationSummaryImageSource = new FontImageSource();
            validationSummaryImageSource.SetValue(FontImageSource.FontFamilyProperty, "TelerikFont");
            validationSummaryImageSource.SetValue(FontImageSource.GlyphProperty, global::Telerik.Maui.TelerikFont.IconError);
            validationSummaryImageSource.SetValue(FontImageSource.SizeProperty, OnPlatformValue(24d, 24d, 16d, 16d));
            ((IDynamicResourceHandler)validationSummaryImageSource).SetDynamicResource(FontImageSource.ColorProperty, "RadErrorColor");
            Add("DataFormValidationSummaryImageSource", validationSummaryImageSource);

            var validationSummaryImageStyle = new Style(typeof(Image));
            validationSummaryImageStyle.Setters.Add(new Setter { Property = Image.AspectProperty, Value = Aspect.Center });
            Add("DataFormValidationSummaryImageStyle", validationSummaryImageStyle);

            var maskedEntryControlTemplate = new ControlTemplate();
            maskedEntryControlTemplate.LoadTemplate = new MaskedEntryControlTemplate { root = this, parentValues = new object[] { maskedEntryControlTemplate, this } }.LoadDataTemplate;
            Add("DataFormMaskedEntryControlTemplate", maskedEntryControlTemplate);

            var entryEditorStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormRadEntryEditor));
            entryEditorStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = this["DataFormMaskedEntryControlTemplate"] });
            Add(entryEditorStyle);

            var checkBoxEditorEditorStyle = new Style(typeof(CheckBox));
            checkBoxEditorEditorStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            Add("DataFormCheckBoxEditorEditorStyle", checkBoxEditorEditorStyle);

            var radCheckBoxEditorStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormRadCheckBoxEditor));
            radCheckBoxEditorStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormEditor.EditorStyleProperty, Value = this["DataFormCheckBoxEditorEditorStyle"] });
            Add("DataFormRadCheckBoxEditorStyle", radCheckBoxEditorStyle);

            var implicitRadCheckBoxEditorStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormRadCheckBoxEditor));
            implicitRadCheckBoxEditorStyle.BasedOn = (Style)this["DataFormRadCheckBoxEditorStyle"];
            Add(implicitRadCheckBoxEditorStyle);

            var multiLineEditorEditorStyle = new Style(typeof(Editor));
            multiLineEditorEditorStyle.Setters.Add(new Setter { Property = VisualElement.MinimumHeightRequestProperty, Value = 80d });
            Add("DataFormMultiLineEditorEditorStyle", multiLineEditorEditorStyle);

            var multiLineEditorStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormMultiLineEditor));
            multiLineEditorStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.DataFormEditor.EditorStyleProperty, Value = this["DataFormMultiLineEditorEditorStyle"] });
            Add("DataFormMultiLineEditorStyle", multiLineEditorStyle);

            var implicitMultiLineEditorStyle = new Style(typeof(global::Telerik.Maui.Controls.DataFormMultiLineEditor));
            implicitMultiLineEditorStyle.BasedOn = (Style)this["DataFormMultiLineEditorStyle"];
            Add(implicitMultiLineEditorStyle);

            var radDataFormControlTemplate = new ControlTemplate();
            radDataFormControlTemplate.LoadTemplate = new RadDataFormControlTemplate { root = this, parentValues = new object[] { radDataFormControlTemplate, this } }.LoadDataTemplate;
            Add("RadDataFormControlTemplate", radDataFormControlTemplate);

            var radDataFormStyle = new Style(typeof(global::Telerik.Maui.Controls.RadDataForm));
            radDataFormStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = this["RadDataFormControlTemplate"] });
            radDataFormStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadDataForm.ErrorLabelStyleProperty, Value = this["DataFormErrorLabelStyle"] });
            radDataFormStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadDataForm.ValidationSummaryImageStyleProperty, Value = this["DataFormValidationSummaryImageStyle"] });
            radDataFormStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadDataForm.ValidationSummaryImageSourceProperty, Value = this["DataFormValidationSummaryImageSource"] });
            radDataFormStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadDataForm.ValidationSummaryLabelStyleProperty, Value = this["DataFormValidationSummaryLabelStyle"] });
            radDataFormStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadDataForm.ValidationSummaryStyleProperty, Value = this["DataFormValidationSummaryStyle"] });
            Add("RadDataFormStyle", radDataFormStyle);

            var implicitRadDataFormStyle = new Style(typeof(global::Telerik.Maui.Controls.RadDataForm));
            implicitRadDataFormStyle.BasedOn = (Style)this["RadDataFormStyle"];
            Add(implicitRadDataFormStyle);
        }

        private static T OnPlatformValue<T>(T android, T iOS, T winUI, T macCatalyst)
        {
            var platform = DeviceInfo.Platform;
            if (platform == DevicePlatform.Android)
                return android;
            if (platform == DevicePlatform.iOS)
                return iOS;
            if (platform == DevicePlatform.WinUI)
                return winUI;
            if (platform == DevicePlatform.MacCatalyst)
                return macCatalyst;
            return default;
        }
    }
}
