/*
 * Builds, in code, the visual tree of one tree view item for use as a control template.
 * LoadDataTemplate creates a bordered root whose look is bound to the templated control, then
 * picks its content by platform: on WinUI a grid that overlays a thin selection bar on the item
 * layout, elsewhere the layout alone. CreateItemLayout assembles the row itself: a busy indicator
 * wrapping the expand button, an image, and a content presenter for the item's own content. Every
 * binding goes through TemplateBinding, so each path is resolved by name on the control the
 * template is applied to.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Telerik.Maui.Controls.TreeView;

namespace Telerik.Theming.Platform.Styles
{
    public partial class TreeView : ResourceDictionary
    {
        private sealed partial class mi
        {
            internal object LoadDataTemplate()
            {
                var itemBorder = new global::Telerik.Maui.Controls.RadBorder();
                // A separate name scope keeps names inside this template apart from names in the
                // page that hosts the item.
                NameScope.SetNameScope(itemBorder, new NameScope());
                itemBorder.SetBinding(VisualElement.BackgroundColorProperty, TemplateBinding("BackgroundColor"));
                itemBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, TemplateBinding("BorderColor"));
                itemBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, TemplateBinding("BorderBrush"));
                itemBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, TemplateBinding("BorderThickness"));
                itemBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, TemplateBinding("CornerRadius"));
                itemBorder.SetValue(Element.AutomationIdProperty, "RadTreeViewItem");

                // Each call to CreateItemLayout returns a new tree, so the default layout and the
                // one inside the WinUI grid are distinct instances, since a view can have only one
                // parent.
                TreeViewItemLayout defaultLayout = CreateItemLayout();

                var windowsGrid = new Grid();
                windowsGrid.Children.Add(CreateItemLayout());

                var selectionIndicator = new global::Telerik.Maui.Controls.RadBorder();
                // The bar shows only while the templated item's IsSelected is true, and its color
                // follows the RadPrimaryColor resource, so changing that resource at runtime
                // restyles the bar.
                selectionIndicator.SetBinding(VisualElement.IsVisibleProperty, TemplateBinding("IsSelected"));
                selectionIndicator.SetDynamicResource(VisualElement.BackgroundColorProperty, "RadPrimaryColor");
                selectionIndicator.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
                selectionIndicator.SetValue(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, new Microsoft.Maui.Thickness(2d));
                selectionIndicator.SetValue(VisualElement.WidthRequestProperty, 4d);
                selectionIndicator.SetValue(VisualElement.ScaleYProperty, 0.61);
                windowsGrid.Children.Add(selectionIndicator);

                // Both the default layout and the WinUI grid are built here, and the OnPlatform
                // only decides which of the two becomes the border's content.
                var platformContent = new OnPlatform<View> { Default = defaultLayout };
                platformContent.Platforms.Add(new On
                {
                    Platform = new List<string> { "WinUI" },
                    Value = windowsGrid
                });

                // Casting the OnPlatform to View picks the value for the running platform: the
                // grid on WinUI, otherwise the Default layout.
                itemBorder.SetValue(ContentView.ContentProperty, (View)platformContent);
                return itemBorder;
            }

            private static TreeViewItemLayout CreateItemLayout()
            {
                var layout = new TreeViewItemLayout();
                layout.SetBinding(TreeViewItemLayout.IndentationProperty, TemplateBinding("Indentation"));
                layout.SetBinding(TreeViewItemLayout.SpacingProperty, TemplateBinding("Spacing"));
                layout.SetBinding(Layout.PaddingProperty, TemplateBinding("ContentPadding"));

                var busyIndicator = new TreeViewItemBusyIndicator();
                busyIndicator.SetBinding(TreeViewItemBusyIndicator.StyleProperty, TemplateBinding("BusyIndicatorStyle"));
                busyIndicator.SetBinding(global::Telerik.Maui.Controls.RadBusyIndicator.IsBusyProperty, TemplateBinding("IsBusy"));
                busyIndicator.SetBinding(VisualElement.IsVisibleProperty, TemplateBinding("IsExpandButtonVisible"));
                busyIndicator.SetValue(Element.AutomationIdProperty, "RadTreeViewItemBusyIndicator");

                var expandButton = new TreeViewItemExpandButton();
                expandButton.SetBinding(TreeViewItemButton.StyleProperty, TemplateBinding("ExpandButtonStyle"));
                expandButton.SetBinding(Button.CommandProperty, TemplateBinding("ToggleExpandedCommand"));
                expandButton.SetBinding(Button.TextColorProperty, TemplateBinding("TextColor"));
                expandButton.SetBinding(TreeViewItemExpandButton.IsExpandedProperty, TemplateBinding("IsExpanded"));
                expandButton.SetBinding(TreeViewItemExpandButton.IsLeafProperty, TemplateBinding("IsLeaf"));
                expandButton.SetBinding(VisualElement.IsEnabledProperty, TemplateBinding("IsEnabled"));
                expandButton.SetValue(Element.AutomationIdProperty, "RadTreeViewExpandButton");

                // The expand button is the busy indicator's content, so hiding the indicator
                // through IsExpandButtonVisible hides the button as well.
                busyIndicator.SetValue(global::Telerik.Maui.Controls.RadBusyIndicator.ContentProperty, expandButton);
                ((Layout)layout).Children.Add(busyIndicator);

                var image = new TreeViewItemImage();
                image.SetBinding(Image.SourceProperty, TemplateBinding("ImageSource"));
                image.SetBinding(TreeViewItemImage.StyleProperty, TemplateBinding("ImageStyle"));
                image.SetBinding(VisualElement.IsEnabledProperty, TemplateBinding("IsEnabled"));
                image.SetBinding(VisualElement.IsVisibleProperty, TemplateBinding("IsImageVisible"));
                image.SetValue(Element.AutomationIdProperty, "RadTreeViewImage");
                ((Layout)layout).Children.Add(image);

                ((Layout)layout).Children.Add(new ContentPresenter());
                // The layout now holds three children in this order: the busy indicator with its
                // button, the image, and the content presenter.
                return layout;
            }

            private static BindingBase TemplateBinding(string path)
            {
                // The binding reads from the control that applies the template, not from the
                // BindingContext, so the path must name one of that control's properties.
                return new Binding(path, source: RelativeBindingSource.TemplatedParent);
            }
        }
    }
}
