/*
 * Builds in code the visual tree for one tree-view item. The outer piece is a RadBorder whose
 * colors, border, corner radius and padding are template-bound to the templated parent, and it
 * wraps a body that differs by platform. On platforms other than WinUI the body is a
 * TreeViewItemLayout holding a ContentPresenter. On WinUI it is a Grid that overlays such a layout
 * with a thin accent bar, shown only while the item is selected. The platform choice is made
 * twice: once through DeviceInfo.Platform for the border's padding, and once through OnPlatform
 * when the content is assigned.
 */
namespace Telerik.Theming.Platform.Styles
{
    using global::Microsoft.Maui.Controls;
    using global::Microsoft.Maui.Devices;

    public partial class TreeView : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class mg
        {
            /// <summary>
            /// Each call creates every element anew and returns the outer RadBorder typed as
            /// object, so no view is shared between two results. All objects are created first and
            /// wired together afterwards.
            /// </summary>
            internal object LoadDataTemplate()
            {
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension backgroundColorBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension borderColorBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension borderBrushBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension borderThicknessBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension cornerRadiusBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension contentPaddingBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension indentationBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension spacingBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                // There are two presenters and two item layouts because a view can have only one
                // parent, so the default branch and the WinUI branch cannot reuse the same
                // instances.
                global::Microsoft.Maui.Controls.ContentPresenter presenter = new global::Microsoft.Maui.Controls.ContentPresenter();
                global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout itemLayout = new global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension windowsIndentationBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension windowsSpacingBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension windowsPaddingBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Microsoft.Maui.Controls.ContentPresenter windowsPresenter = new global::Microsoft.Maui.Controls.ContentPresenter();
                global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout windowsItemLayout = new global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout();
                global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension isSelectedBinding = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
                global::Telerik.Maui.Controls.RadBorder selectionIndicator = new global::Telerik.Maui.Controls.RadBorder();
                global::Microsoft.Maui.Controls.Grid windowsLayout = new global::Microsoft.Maui.Controls.Grid();
                global::Microsoft.Maui.Controls.On windowsContent = new global::Microsoft.Maui.Controls.On();
                global::Microsoft.Maui.Controls.OnPlatform<global::Microsoft.Maui.Controls.View> content = new global::Microsoft.Maui.Controls.OnPlatform<global::Microsoft.Maui.Controls.View>();
                global::Telerik.Maui.Controls.RadBorder container = new global::Telerik.Maui.Controls.RadBorder();

                backgroundColorBinding.Path = "BackgroundColor";
                // Each TemplateBindingExtension turns its Path into a binding against the
                // templated parent, so a property such as BackgroundColor follows the value set on
                // the control that uses this template.
                global::Microsoft.Maui.Controls.BindingBase backgroundColor = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)backgroundColorBinding).ProvideValue(null);
                container.SetBinding(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, backgroundColor);
                borderColorBinding.Path = "BorderColor";
                global::Microsoft.Maui.Controls.BindingBase borderColor = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)borderColorBinding).ProvideValue(null);
                container.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, borderColor);
                borderBrushBinding.Path = "BorderBrush";
                global::Microsoft.Maui.Controls.BindingBase borderBrush = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)borderBrushBinding).ProvideValue(null);
                container.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, borderBrush);
                borderThicknessBinding.Path = "BorderThickness";
                global::Microsoft.Maui.Controls.BindingBase borderThickness = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)borderThicknessBinding).ProvideValue(null);
                container.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, borderThickness);
                cornerRadiusBinding.Path = "CornerRadius";
                global::Microsoft.Maui.Controls.BindingBase cornerRadius = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)cornerRadiusBinding).ProvideValue(null);
                container.SetBinding(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, cornerRadius);
                contentPaddingBinding.Path = "ContentPadding";
                global::Microsoft.Maui.Controls.BindingBase contentPadding = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)contentPaddingBinding).ProvideValue(null);
                // On WinUI the border keeps zero padding, and ContentPadding is instead bound on
                // the inner item layout further down. The selection bar, which sits beside that
                // layout in the grid, then reaches the border's inner edge instead of being pushed
                // inward by the padding.
                if (DeviceInfo.Platform == DevicePlatform.WinUI)
                    container.SetValue(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new global::Microsoft.Maui.Thickness(0));
                else
                    container.SetBinding(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, contentPadding);

                indentationBinding.Path = "Indentation";
                global::Microsoft.Maui.Controls.BindingBase indentation = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)indentationBinding).ProvideValue(null);
                itemLayout.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.IndentationProperty, indentation);
                spacingBinding.Path = "Spacing";
                global::Microsoft.Maui.Controls.BindingBase spacing = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)spacingBinding).ProvideValue(null);
                itemLayout.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.SpacingProperty, spacing);
                // The presenter is the layout's only child, so whatever content the templated
                // parent supplies is arranged by TreeViewItemLayout using the bound indentation
                // and spacing.
                itemLayout.Children.Add(presenter);
                // Default is the view OnPlatform yields on any platform without a matching On
                // entry, which here means every platform except WinUI.
                content.Default = itemLayout;

                // The On entry matches by platform name, and "WinUI" is the only name listed, so
                // only that platform takes windowsLayout.
                global::System.Collections.Generic.List<string> windowsPlatforms = new global::System.Collections.Generic.List<string>(1);
                windowsPlatforms.Add("WinUI");
                windowsContent.Platform = windowsPlatforms;
                windowsIndentationBinding.Path = "Indentation";
                global::Microsoft.Maui.Controls.BindingBase windowsIndentation = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)windowsIndentationBinding).ProvideValue(null);
                windowsItemLayout.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.IndentationProperty, windowsIndentation);
                windowsSpacingBinding.Path = "Spacing";
                global::Microsoft.Maui.Controls.BindingBase windowsSpacing = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)windowsSpacingBinding).ProvideValue(null);
                windowsItemLayout.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.SpacingProperty, windowsSpacing);
                windowsPaddingBinding.Path = "ContentPadding";
                global::Microsoft.Maui.Controls.BindingBase windowsPadding = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)windowsPaddingBinding).ProvideValue(null);
                // This is where the WinUI branch receives the ContentPadding that the outer border
                // was given zero for. The default branch gets its padding from the border instead.
                windowsItemLayout.SetBinding(global::Microsoft.Maui.Controls.Layout.PaddingProperty, windowsPadding);
                windowsItemLayout.Children.Add(windowsPresenter);
                // The item layout is added to the grid before the indicator, and both share the
                // grid's single cell. The indicator is therefore drawn over the item content
                // rather than beside it in a separate column.
                windowsLayout.Children.Add(windowsItemLayout);

                isSelectedBinding.Path = "IsSelected";
                global::Microsoft.Maui.Controls.BindingBase isSelected = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)isSelectedBinding).ProvideValue(null);
                // The bar is visible only while the templated parent's IsSelected is true, so
                // unselected items show just the item layout.
                selectionIndicator.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, isSelected);
                // A dynamic resource, unlike a fixed value, updates the bar's color whenever the
                // RadPrimaryColor resource is replaced later.
                selectionIndicator.SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadPrimaryColor");
                selectionIndicator.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
                selectionIndicator.SetValue(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, new global::Microsoft.Maui.Thickness(2));
                // Start alignment with a width of 3 makes a narrow bar along the leading edge of
                // the row instead of one stretched across it.
                selectionIndicator.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 3d);
                // ScaleY draws the bar at 60% of its laid-out height around the default vertical
                // anchor in the middle. For a 40-unit row it shows as a 24-unit bar with 8 units
                // free above and below.
                selectionIndicator.SetValue(global::Microsoft.Maui.Controls.VisualElement.ScaleYProperty, 0.6);
                windowsLayout.Children.Add(selectionIndicator);
                windowsContent.Value = windowsLayout;
                // Adding the WinUI entry to Platforms is what lets OnPlatform pick windowsLayout
                // over Default on that platform.
                content.Platforms.Add(windowsContent);
                // Casting the OnPlatform to View uses its implicit conversion, which returns
                // either the WinUI grid or the default item layout for the platform the app is
                // running on at that moment.
                container.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, (global::Microsoft.Maui.Controls.View)content);
                // The caller receives the fully wired border. Its bindings resolve only once it is
                // applied as a template to a control that provides the bound properties.
                return container;
            }
        }
    }
}
