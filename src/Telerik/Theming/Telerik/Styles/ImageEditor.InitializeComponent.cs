/*
 * Fills this dictionary with image editor toolbar styles, label and button styles, and control
 * templates. Each keyed resource must be added before a later entry looks it up.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles
{
    public partial class ImageEditor : ResourceDictionary
    {
        private void InitializeComponent()
        {
            Add(new Style(typeof(ImageEditorCropOptionsToolbarItemView))
            {
                BasedOn = (Style)FindStaticResource("ButtonToolbarItemViewBaseStyle")
            });

            Add(new Style(typeof(ImageEditorResizeOptionsToolbarItemView))
            {
                BasedOn = (Style)FindStaticResource("ButtonToolbarItemViewBaseStyle")
            });

            Add(new Style(typeof(ImageEditorFilterOptionsToolbarItemView))
            {
                BasedOn = (Style)FindStaticResource("ButtonToolbarItemViewBaseStyle")
            });

            Add(new Style(typeof(ImageEditorZoomToolbarItemView))
            {
                BasedOn = (Style)FindStaticResource("SplitButtonToolbarItemViewStyle")
            });

            Add("ImageEditorOptionsViewHeaderLabelStyle", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") },
                    new Setter { Property = Label.FontSizeProperty, Value = 14d },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None },
                    new Setter { Property = Label.TextTransformProperty, Value = TextTransform.Uppercase }
                }
            });

            Add("ImageEditorOptionsViewCaptionLabelStyle", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") },
                    new Setter { Property = Label.FontSizeProperty, Value = 14d },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None }
                }
            });

            Add("ImageEditorOptionsViewApplyButtonStyle", new Style(typeof(RadButton))
            {
                BasedOn = (Style)FindStaticResource("RadPrimaryButtonStyle")
            });

            Add("ImageEditorOptionsViewCancelButtonStyle", new Style(typeof(RadButton))
            {
                BasedOn = (Style)FindStaticResource("RadButtonStyle")
            });

            Add("ImageEditorOptionsToolbarItemViewContentStyle", new Style(typeof(ImageEditorOptionsToolbarItemViewContent))
            {
                Setters =
                {
                    new Setter { Property = ImageEditorOptionsToolbarItemViewContent.HeaderLabelStyleProperty, Value = FindStaticResource("ImageEditorOptionsViewHeaderLabelStyle") },
                    new Setter { Property = ImageEditorOptionsToolbarItemViewContent.CaptionLabelStyleProperty, Value = FindStaticResource("ImageEditorOptionsViewCaptionLabelStyle") },
                    new Setter { Property = ImageEditorOptionsToolbarItemViewContent.ApplyButtonStyleProperty, Value = FindStaticResource("ImageEditorOptionsViewApplyButtonStyle") },
                    new Setter { Property = ImageEditorOptionsToolbarItemViewContent.CancelButtonStyleProperty, Value = FindStaticResource("ImageEditorOptionsViewCancelButtonStyle") }
                }
            });

            Add("ImageEditorCropOptionsToolbarItemViewContentTemplate", new ControlTemplate(LoadCropOptionsToolbarItemViewContentTemplate));

            Add(new Style(typeof(ImageEditorCropOptionsToolbarItemViewContent))
            {
                BasedOn = (Style)FindStaticResource("ImageEditorOptionsToolbarItemViewContentStyle"),
                Setters =
                {
                    new Setter { Property = RadCompositeContentView.ControlTemplateProperty, Value = FindStaticResource("ImageEditorCropOptionsToolbarItemViewContentTemplate") }
                }
            });

            Add("ImageEditorResizeOptionsToolbarItemViewContentTemplate", new ControlTemplate(LoadResizeOptionsToolbarItemViewContentTemplate));

            Add(new Style(typeof(ImageEditorResizeOptionsToolbarItemViewContent))
            {
                BasedOn = (Style)FindStaticResource("ImageEditorOptionsToolbarItemViewContentStyle"),
                Setters =
                {
                    new Setter { Property = RadCompositeContentView.ControlTemplateProperty, Value = FindStaticResource("ImageEditorResizeOptionsToolbarItemViewContentTemplate") }
                }
            });

            Add("ImageEditorFilterOptionsToolbarItemViewContentTemplate", new ControlTemplate(LoadFilterOptionsToolbarItemViewContentTemplate));

            Add(new Style(typeof(ImageEditorFilterOptionsToolbarItemViewContent))
            {
                BasedOn = (Style)FindStaticResource("ImageEditorOptionsToolbarItemViewContentStyle"),
                Setters =
                {
                    new Setter { Property = RadCompositeContentView.ControlTemplateProperty, Value = FindStaticResource("ImageEditorFilterOptionsToolbarItemViewContentTemplate") }
                }
            });

            Add(new Style(typeof(RadImageEditorToolbar))
            {
                BasedOn = (Style)FindStaticResource("RadToolbarStyle")
            });
        }

        private object FindStaticResource(string key)
        {
            // Keys added earlier to this dictionary win over the application's resources. A key
            // found in neither throws instead of returning null.
            if (TryGetValue(key, out var value))
                return value;

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
