/*
 * Builds the image dialog's visual tree in code and returns it as one RadBorder root. The root has
 * three rows: a header label, a body with the image and pick button, a resize label and a slider
 * row, and a footer with cancel and OK buttons. Almost every text, style, command and value is a
 * template binding made by TemplateBindingTo, so it follows the properties of whatever control
 * this template is applied to. Theme colors come from dynamic resources. The shadow is looked up
 * once as a static resource through ProvideDialogShadow, which needs the new root and its name
 * scope.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Devices;

namespace Telerik.Theming.Telerik.Styles
{

    public partial class RichTextEditor : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class ImageDialogTemplate
        {
            /// <summary>
            /// Each call builds a new tree and returns its root border, so two dialogs never share
            /// elements.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var dialogBorder = new global::Telerik.Maui.Controls.RadBorder();
                // A fresh name scope is attached to the root before anything else, and
                // ProvideDialogShadow gets this same scope, so resource and name lookups start
                // from this instance.
                var scope = new NameScope();
                NameScope.SetNameScope(dialogBorder, scope);

                // Template bindings resolve against the templated parent, so the border's look
                // comes from that control's properties rather than from fixed values.
                dialogBorder.SetBinding(VisualElement.BackgroundColorProperty, TemplateBindingTo("BackgroundColor"));
                dialogBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, TemplateBindingTo("BorderColor"));
                dialogBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, TemplateBindingTo("BorderThickness"));
                dialogBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, TemplateBindingTo("CornerRadius"));
                // The shadow is set once as a plain value, not bound, so a later change to the
                // resource is not picked up by this border.
                dialogBorder.SetValue(VisualElement.ShadowProperty, ProvideDialogShadow(dialogBorder, scope));

                var layout = new Grid();
                // Auto, Star, Auto lets the header and footer take their natural height while the
                // body fills whatever height is left.
                layout.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto)));

                var header = new global::Telerik.Maui.Controls.RadBorder();
                // The header sets no Grid.Row, so it falls into row 0.
                header.SetBinding(VisualElement.StyleProperty, TemplateBindingTo("ActualHeaderStyle"));
                var headerLabel = new Label();
                headerLabel.SetBinding(Label.TextProperty, TemplateBindingTo("HeaderText"));
                headerLabel.SetValue(Element.AutomationIdProperty, "RichTextEditorImageDialogToolbarItemViewContentHeaderTextLabel");
                // Because this is a dynamic resource, the text color follows theme changes while
                // the dialog is open.
                headerLabel.SetDynamicResource(Label.TextColorProperty, "RadOnPrimaryColor");
                headerLabel.SetValue(Label.FontSizeProperty, 16d);
                headerLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                header.SetValue(ContentView.ContentProperty, headerLabel);
                layout.Children.Add(header);

                var body = new VerticalStackLayout();
                body.SetValue(Grid.RowProperty, 1);
                body.SetValue(Layout.PaddingProperty, new Thickness(16d, 12d));
                body.SetValue(StackBase.SpacingProperty, 12d);

                // The image and the pick button share this grid's only cell. The button is added
                // later, so it is drawn above the image.
                var imageHost = new Grid();
                imageHost.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
                var image = new Image();
                // The image is 112 wide and 112 high on WinUI and 96 by 96 on every other
                // platform. With AspectFit the picture is scaled to fit inside that square and
                // keeps its proportions.
                var imageSize = DeviceInfo.Platform == DevicePlatform.WinUI ? 112d : 96d;
                image.SetValue(VisualElement.WidthRequestProperty, imageSize);
                image.SetValue(VisualElement.HeightRequestProperty, imageSize);
                image.SetValue(Image.AspectProperty, Aspect.AspectFit);
                image.SetBinding(Image.SourceProperty, TemplateBindingTo("ImageSource"));
                imageHost.Children.Add(image);

                var pickButton = new global::Telerik.Maui.Controls.RadButton();
                pickButton.SetBinding(Button.TextProperty, TemplateBindingTo("ActualPickButtonText"));
                pickButton.SetValue(Element.AutomationIdProperty, "RichTextEditorImageDialogToolbarItemViewContentPickButton");
                pickButton.SetBinding(VisualElement.StyleProperty, TemplateBindingTo("ActualPickButtonStyle"));
                pickButton.SetBinding(Button.CommandProperty, TemplateBindingTo("PickCommand"));
                imageHost.Children.Add(pickButton);
                body.Children.Add(imageHost);

                var resizeLabel = new Label();
                resizeLabel.SetBinding(Label.TextProperty, TemplateBindingTo("ActualResizeLabelText"));
                resizeLabel.SetValue(Element.AutomationIdProperty, "RichTextEditorImageDialogToolbarItemViewContentResizeLabel");
                resizeLabel.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");
                body.Children.Add(resizeLabel);

                var scaleRow = new Grid();
                // The minimum and maximum labels keep their natural width at the two ends, and the
                // slider takes all the width between them.
                scaleRow.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto)));
                scaleRow.SetValue(Grid.ColumnSpacingProperty, 4d);

                // No Grid.Column is set, so this label goes in column 0, left of the slider.
                var minimumLabel = new Label();
                minimumLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                minimumLabel.SetBinding(Label.TextProperty, TemplateBindingTo("ActualMinimumLabelText"));
                minimumLabel.SetValue(Element.AutomationIdProperty, "RichTextEditorImageDialogToolbarItemViewContentMinimumLabel");
                minimumLabel.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");
                scaleRow.Children.Add(minimumLabel);

                var scaleSlider = new global::Telerik.Maui.Controls.RadSlider();
                scaleSlider.SetValue(Grid.ColumnProperty, 1);
                // The slider's bounds and its value all come from the templated control, so the
                // scale range is set there and not here.
                scaleSlider.SetBinding(global::Telerik.Maui.Controls.RadSliderBase.MinimumProperty, TemplateBindingTo("MinimumScale"));
                scaleSlider.SetBinding(global::Telerik.Maui.Controls.RadSliderBase.MaximumProperty, TemplateBindingTo("MaximumScale"));
                scaleSlider.SetBinding(global::Telerik.Maui.Controls.RadSlider.ValueProperty, TemplateBindingTo("ImageScale"));
                scaleRow.Children.Add(scaleSlider);

                var maximumLabel = new Label();
                maximumLabel.SetValue(Grid.ColumnProperty, 2);
                maximumLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                maximumLabel.SetBinding(Label.TextProperty, TemplateBindingTo("ActualMaximumLabelText"));
                maximumLabel.SetValue(Element.AutomationIdProperty, "RichTextEditorImageDialogToolbarItemViewContentMaximumLabel");
                maximumLabel.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");
                scaleRow.Children.Add(maximumLabel);

                body.Children.Add(scaleRow);
                layout.Children.Add(body);

                var footer = new global::Telerik.Maui.Controls.RadBorder();
                footer.SetValue(Grid.RowProperty, 2);
                footer.SetBinding(VisualElement.StyleProperty, TemplateBindingTo("ActualFooterStyle"));

                var buttons = new Grid();
                // The two Star columns split the footer width equally: cancel goes in column 0 and
                // OK in column 1.
                buttons.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star)));
                buttons.SetValue(Grid.ColumnSpacingProperty, 4d);
                buttons.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);

                var cancelButton = new global::Telerik.Maui.Controls.RadButton();
                cancelButton.SetBinding(Button.TextProperty, TemplateBindingTo("CancelButtonText"));
                cancelButton.SetBinding(VisualElement.StyleProperty, TemplateBindingTo("ActualCancelButtonStyle"));
                cancelButton.SetBinding(Button.CommandProperty, TemplateBindingTo("CancelCommand"));
                buttons.Children.Add(cancelButton);

                var okButton = new global::Telerik.Maui.Controls.RadButton();
                okButton.SetValue(Grid.ColumnProperty, 1);
                okButton.SetBinding(Button.TextProperty, TemplateBindingTo("OkButtonText"));
                okButton.SetBinding(VisualElement.StyleProperty, TemplateBindingTo("ActualOkButtonStyle"));
                okButton.SetBinding(Button.CommandProperty, TemplateBindingTo("OkCommand"));
                buttons.Children.Add(okButton);

                footer.SetValue(ContentView.ContentProperty, buttons);
                layout.Children.Add(footer);

                // The whole layout becomes the root's content only at the end, once every child
                // has been built and added.
                dialogBorder.SetValue(ContentView.ContentProperty, layout);
                return dialogBorder;
            }

            private object ProvideDialogShadow(global::Telerik.Maui.Controls.RadBorder target, NameScope scope)
            {
                // Builds the parent chain for the lookup. The new border comes first, then the
                // entries of parentValues, each moved up by one. For example, 3 entries in
                // parentValues give an array of 4, with the border at index 0 and the copied
                // entries at 1 to 3.
                var parents = new object[parentValues.Length + 1];
                Array.Copy(parentValues, 0, parents, 1, parentValues.Length);
                parents[0] = target;

                // The scope array pairs with the parent chain. The border's new scope is listed
                // twice, followed by _scope150 and _scope0, and root is passed as the root object.
                var valueTarget = new SimpleValueTargetProvider(parents, VisualElement.ShadowProperty, new NameScope[] { scope, scope, _scope150, _scope0 }, root);
                var serviceProvider = new XamlServiceProvider();
                serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
                serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
                serviceProvider.Add(typeof(IRootObjectProvider), valueTarget);
                // Line info is handed to the service provider so that a failure inside the
                // extension can report a position.
                serviceProvider.Add(typeof(IXmlLineInfoProvider), new XmlLineInfoProvider(new XmlLineInfo(186, 40)));

                // StaticResourceExtension searches the parents and root for the key, and it fails
                // instead of returning null if the key is missing.
                return new StaticResourceExtension { Key = "RichTextEditorDialogShadow" }.ProvideValue(serviceProvider);
            }

            /// <summary>
            /// Wraps TemplateBindingExtension so each call makes a new extension and returns its
            /// binding. A null service provider is passed because a template binding needs only its
            /// path.
            /// </summary>
            private static BindingBase TemplateBindingTo(string path)
            {
                return ((IMarkupExtension<BindingBase>)new TemplateBindingExtension { Path = path }).ProvideValue(null);
            }
        }
    }
}
