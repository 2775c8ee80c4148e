/*
 * Builds the vertical toolbar for the PDF viewer's desktop selection menu, binding its items and
 * background to the templated parent and adding Mac Catalyst styling and an optional shadow.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.PdfViewer;

namespace Telerik.Theming.Platform.Styles
{
    public partial class PdfViewer : ResourceDictionary
    {
        private sealed partial class SelectionMenuDesktopTemplate
        {
            internal object LoadDataTemplate()
            {
                var toolbar = new PdfViewerSelectionMenuToolbar
                {
                    Orientation = ToolbarOrientation.Vertical,
                    ItemSpacing = 0d
                };

                // Both bindings resolve against the control this template is applied to, so that
                // parent must expose "MenuItems" and "Fill".
                toolbar.SetBinding(PdfViewerSelectionMenuToolbar.MenuItemsProperty,
                    new Binding("MenuItems", source: RelativeBindingSource.TemplatedParent));
                toolbar.SetBinding(RadBorderContentView.BackgroundColorProperty,
                    new Binding("Fill", source: RelativeBindingSource.TemplatedParent));

                // Only Mac Catalyst gets the extra padding and rounded corners.
                if (DeviceInfo.Platform == DevicePlatform.MacCatalyst)
                {
                    toolbar.SetValue(RadBorderContentView.ContentPaddingProperty, new Thickness(6, 4));
                    toolbar.SetValue(RadBorderContentView.CornerRadiusProperty, new Thickness(10));
                }

                // A shadow is set only when root is a ResourceDictionary holding this key;
                // otherwise none is applied here.
                if (root is ResourceDictionary resources &&
                    resources.TryGetValue("PdfViewerSelectionMenuShadow", out object shadow))
                {
                    toolbar.SetValue(VisualElement.ShadowProperty, shadow);
                }

                return toolbar;
            }
        }
    }
}
