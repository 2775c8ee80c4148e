/*
 * Builds, in code, the visual tree for one tree view item: a RadBorder root whose look, padding
 * and content are bound to properties of the templated parent. LoadDataTemplate creates the root
 * and calls CreateItemLayout twice, once for a default layout and once for a WinUI layout that
 * sits in a Grid with a selection bar. An OnPlatform value then picks one of the two as the
 * border's content. Every binding comes from CreateTemplateBinding, which returns a new binding on
 * each call.
 */
namespace Telerik.Theming.Platform.Styles;

using global::System;
using global::System.ComponentModel;
using global::Microsoft.Maui.Controls;
using global::Microsoft.Maui.Controls.Xaml;

public partial class TreeView : global::Microsoft.Maui.Controls.ResourceDictionary {
    private sealed partial class mj {
      /// <summary>
      /// Returns the fully bound border; each call builds a new, independent tree.
      /// </summary>
      internal object LoadDataTemplate()
			{
							var itemBorder = new global::Telerik.Maui.Controls.RadBorder();
						// A NameScope of its own keeps names inside this item's tree separate from
						// the enclosing scope.
						global::Microsoft.Maui.Controls.Internals.NameScope itemNameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
						global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(itemBorder, itemNameScope);

						// Template bindings resolve these string paths against the templated
						// parent, so renaming a property there leaves the binding silently
						// unresolved here.
						itemBorder.SetBinding(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, CreateTemplateBinding("BackgroundColor"));
						itemBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, CreateTemplateBinding("BorderColor"));
						itemBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, CreateTemplateBinding("BorderBrush"));
						itemBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, CreateTemplateBinding("BorderThickness"));
						itemBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, CreateTemplateBinding("CornerRadius"));

						// Padding differs by platform: elsewhere the border binds ContentPadding,
						// but on WinUI the border gets 0 and the inner WinUI layout binds
						// ContentPadding instead.
						var paddingExtension = new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension();
						paddingExtension.Default = CreateTemplateBinding("ContentPadding");
						paddingExtension.WinUI = "0";
						// Gives the extension the target object and property that its value is
						// resolved for.
						var paddingServices = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
						paddingServices.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), new global::Microsoft.Maui.Controls.Xaml.Internals.ValueTargetProvider(itemBorder, global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty));
						var padding = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)paddingExtension).ProvideValue(paddingServices);
						// The default branch yields a binding, applied with SetBinding. A plain
						// value is applied with SetValue, and the cast throws InvalidCastException
						// if that value is not a Thickness.
						if (padding is global::Microsoft.Maui.Controls.BindingBase paddingBinding)
							itemBorder.SetBinding(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, paddingBinding);
						else
							itemBorder.SetValue(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, (global::Microsoft.Maui.Thickness)padding);
						// A fixed AutomationId lets UI automation find each item by this string.
						itemBorder.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewItem");

						// Both layouts are built on every call, but only the one chosen for the
						// running platform becomes content.
						var defaultLayout = CreateItemLayout();

						var winUILayout = CreateItemLayout();
						// Because the WinUI border's padding is 0, the padding sits inside the
						// Grid here, so the selection bar at the Grid's edge is not inset by it.
						winUILayout.SetBinding(global::Microsoft.Maui.Controls.Layout.PaddingProperty, CreateTemplateBinding("ContentPadding"));

						// A Grid with no rows or columns puts both children in one cell. The
						// indicator, added second, overlaps the layout and is drawn above it.
						var winUIRoot = new global::Microsoft.Maui.Controls.Grid();
						((global::Microsoft.Maui.Controls.Layout)winUIRoot).Children.Add(winUILayout);

						var selectionIndicator = new global::Telerik.Maui.Controls.RadBorder();
						// The bar shows only while the templated parent reports IsSelected as
						// true.
						selectionIndicator.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, CreateTemplateBinding("IsSelected"));
						// A dynamic resource lets the bar's color follow a change of theme
						// resources at run time.
						selectionIndicator.SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadPrimaryColor");
						selectionIndicator.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
						selectionIndicator.SetValue(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, new global::Microsoft.Maui.Thickness(2));
						selectionIndicator.WidthRequest = 4;
						// The bar is drawn at 61% of its laid-out height, so a 40-unit row shows a
						// bar about 24.4 units tall.
						selectionIndicator.ScaleY = 0.61;
						((global::Microsoft.Maui.Controls.Layout)winUIRoot).Children.Add(selectionIndicator);

						// The cast to View when the content is assigned uses OnPlatform's implicit
						// conversion. It takes the WinUI entry when running on WinUI and Default
						// otherwise.
						var content = new global::Microsoft.Maui.Controls.OnPlatform<global::Microsoft.Maui.Controls.View>();
						content.Default = defaultLayout;
						var winUIContent = new global::Microsoft.Maui.Controls.On();
						winUIContent.Platform = 
						new global::System.Collections.Generic.List<string>(1) {
						"WinUI"
						};
						winUIContent.Value = winUIRoot;
						content.Platforms.Add(winUIContent);
						itemBorder.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, (global::Microsoft.Maui.Controls.View)content);

						return itemBorder;
			}

      /// <summary>
      /// Builds the row contents in child order: a busy indicator wrapping the expand button, then
      /// a check box, an image and a content presenter. Indentation and spacing come from the
      /// templated parent.
      /// </summary>
      private static global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout CreateItemLayout()
			{
						var layout = new global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout();
						layout.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.IndentationProperty, CreateTemplateBinding("Indentation"));
						layout.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.SpacingProperty, CreateTemplateBinding("Spacing"));

						// The busy indicator hosts the expand button (see the Content assignment
						// below). Binding its visibility to IsExpandButtonVisible therefore hides
						// the button along with it.
						var busyIndicator = new global::Telerik.Maui.Controls.TreeView.TreeViewItemBusyIndicator();
						busyIndicator.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemBusyIndicator.StyleProperty, CreateTemplateBinding("BusyIndicatorStyle"));
						busyIndicator.SetBinding(global::Telerik.Maui.Controls.RadBusyIndicator.IsBusyProperty, CreateTemplateBinding("IsBusy"));
						busyIndicator.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, CreateTemplateBinding("IsExpandButtonVisible"));
						busyIndicator.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewItemBusyIndicator");

						var expandButton = new global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton();
						expandButton.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemButton.StyleProperty, CreateTemplateBinding("ExpandButtonStyle"));
						// The button runs the parent's ToggleExpandedCommand. IsExpanded and
						// IsLeaf are passed to it so it can reflect the node's state.
						expandButton.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, CreateTemplateBinding("ToggleExpandedCommand"));
						expandButton.SetBinding(global::Microsoft.Maui.Controls.Button.TextColorProperty, CreateTemplateBinding("TextColor"));
						expandButton.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton.IsExpandedProperty, CreateTemplateBinding("IsExpanded"));
						expandButton.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton.IsLeafProperty, CreateTemplateBinding("IsLeaf"));
						expandButton.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, CreateTemplateBinding("IsEnabled"));
						expandButton.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewExpandButton");
						busyIndicator.SetValue(global::Telerik.Maui.Controls.RadBusyIndicator.ContentProperty, expandButton);
						((global::Microsoft.Maui.Controls.Layout)layout).Children.Add(busyIndicator);

						// The check box's value, enabled state and visibility each follow the
						// matching property on the templated parent.
						var checkBox = new global::Telerik.Maui.Controls.TreeView.TreeViewItemCheckBox();
						checkBox.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemCheckBox.StyleProperty, CreateTemplateBinding("CheckBoxStyle"));
						checkBox.SetBinding(global::Telerik.Maui.Controls.RadCheckBox.IsCheckedProperty, CreateTemplateBinding("IsChecked"));
						checkBox.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, CreateTemplateBinding("IsEnabled"));
						checkBox.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, CreateTemplateBinding("IsCheckBoxVisible"));
						checkBox.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewCheckBox");
						((global::Microsoft.Maui.Controls.Layout)layout).Children.Add(checkBox);

						// The image takes its source and style from the parent and is shown only
						// when IsImageVisible is true.
						var image = new global::Telerik.Maui.Controls.TreeView.TreeViewItemImage();
						image.SetBinding(global::Microsoft.Maui.Controls.Image.SourceProperty, CreateTemplateBinding("ImageSource"));
						image.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemImage.StyleProperty, CreateTemplateBinding("ImageStyle"));
						image.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, CreateTemplateBinding("IsEnabled"));
						image.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, CreateTemplateBinding("IsImageVisible"));
						image.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewImage");
						((global::Microsoft.Maui.Controls.Layout)layout).Children.Add(image);

						((global::Microsoft.Maui.Controls.Layout)layout).Children.Add(new global::Microsoft.Maui.Controls.ContentPresenter());
						// The ContentPresenter, added last, displays the templated parent's own
						// content after the busy indicator, check box and image.
						return layout;
			}

      /// <summary>
      /// Calls ProvideValue with no service provider and returns a new binding on every call, so no
      /// binding instance is shared between targets.
      /// </summary>
      private static global::Microsoft.Maui.Controls.BindingBase CreateTemplateBinding(string path)
			{
						var extension = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
						extension.Path = path;
						return ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)extension).ProvideValue(null);
			}
    }
}
