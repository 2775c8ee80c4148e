/*
 * Builds and returns one tree-view item visual on each call. Its root is a RadBorder whose
 * background, border color, border brush, border thickness and corner radius are template-bound to
 * the templated parent. Inside the border sits an item layout with these children, in order: a
 * drag handle, a busy indicator that wraps the expand button, a checkbox, an image, a content
 * presenter and a context menu button, each bound to the parent. Two copies of that layout are
 * built. One is the default, and the other is for WinUI, where it sits in a Grid beside a narrow
 * bar that shows while the item is selected. On WinUI the border's padding is zero and the layout
 * applies ContentPadding itself. An OnPlatform value picks one of the two copies as the border's
 * content just before the root is returned.
 */
namespace Telerik.Theming.Platform.Styles
{
	public partial class TreeView : global::Microsoft.Maui.Controls.ResourceDictionary {
		
		private sealed partial class mk {
			/// <summary>
			/// Every object used here is created inside the call, so each returned tree is
			/// independent of earlier ones and no view is shared between items. The declared return
			/// type is object, but the value is the RadBorder root.
			/// </summary>
			internal object LoadDataTemplate()
			{
				// Each TemplateBindingExtension below becomes one binding to a named property of
				// the templated parent once its Path is set. Each one is consumed by exactly one
				// ProvideValue call further down.
				var __templateBinding36 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding37 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding38 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding41 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding42 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				// This value picks the border's padding per platform. The default is the
				// ContentPadding template binding, and WinUI gets zero.
				var __mcOnPlatform10 = new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension();
				var __templateBinding43 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding44 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding48 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding49 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding51 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding52 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding53 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding54 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				// Some locals with this prefix, such as this one, hold item views rather than
				// binding extensions. All views are created before any property, binding or child
				// is set, so the name scope can be attached to them first.
				var __templateBinding57 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemDragHandle();
				var __templateBinding58 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding59 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding60 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding61 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding62 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding63 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding64 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding65 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding67 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding69 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				// This is the expand button for the default layout. It is not added to the layout
				// directly; it becomes the Content of the busy indicator on the next line, so it
				// can only show while that indicator is visible.
				var __templateBinding71 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton();
				var __templateBinding72 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemBusyIndicator();
				var __templateBinding73 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding74 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding75 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding76 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding78 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding79 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding80 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding81 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding82 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemCheckBox();
				var __templateBinding83 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding84 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding88 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemImage();
				// This is the content presenter of the default layout, where the parent's content
				// appears. It gets no bindings here.
				var __templateBinding89 = new global::Microsoft.Maui.Controls.ContentPresenter();
				var __templateBinding90 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding91 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding92 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding93 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding94 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemContextMenuButton();
				// This is the default item layout, used on any platform without its own OnPlatform
				// entry. The WinUI layout created further down gets the same kinds of children in
				// the same order.
				var __templateBinding95 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout();
				var __templateBinding113 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding114 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding115 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding116 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding117 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding118 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding119 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				// From here to the WinUI layout, the declarations repeat the default set one for
				// one. A change to one item part must therefore be made in both copies if the
				// platforms are to stay alike.
				var __templateBinding120 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemDragHandle();
				var __templateBinding121 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding122 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding123 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding124 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding125 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding126 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding127 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding128 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding129 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton();
				var __templateBinding130 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemBusyIndicator();
				var __templateBinding131 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding132 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding133 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding135 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemCheckBox();
				var __templateBinding136 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding137 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding138 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding139 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding140 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemImage();
				var __templateBinding141 = new global::Microsoft.Maui.Controls.ContentPresenter();
				var __templateBinding142 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding143 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding144 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding145 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding146 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemContextMenuButton();
				var __templateBinding147 = new global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout();
				var __templateBinding148 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding149 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				var __templateBinding150 = new global::Microsoft.Maui.Controls.Xaml.TemplateBindingExtension();
				// This supplies the selection bar's background by resource key rather than as a
				// fixed color, so the bar follows later changes to that resource.
				var __dynRes24 = new global::Microsoft.Maui.Controls.Xaml.DynamicResourceExtension();
				// This is the narrow selection bar that sits beside the WinUI layout in the grid.
				// It is not the root; the root is the RadBorder created below.
				var view = new global::Telerik.Maui.Controls.RadBorder();
				// This grid holds the WinUI layout and the selection bar. Neither child gets a row
				// or column, so both share the grid's single cell and overlap.
				var grid = new global::Microsoft.Maui.Controls.Grid();
				// This is the only platform entry. Its platform list and value are filled in after
				// both layouts are built.
				var on45 = new global::Microsoft.Maui.Controls.On();
				// The border's content is chosen through this value: Default gets the default
				// layout, and the single On entry maps WinUI to the grid.
				var op = new global::Microsoft.Maui.Controls.OnPlatform<global::Microsoft.Maui.Controls.View>();
				// This is the root of the returned tree. It carries the item's border look,
				// padding and automation id, and its content is set last.
				var radBorder = new global::Telerik.Maui.Controls.RadBorder();
				// This name scope serves the whole template. It is set on the root here, and each
				// inner view that is an Element is tied to it in the next lines, while the views
				// are still detached.
				var ns310 = new global::Microsoft.Maui.Controls.Internals.NameScope();
				global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(radBorder, ns310);
				((global::Microsoft.Maui.Controls.Element)__templateBinding95).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding57).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding72).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding71).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding82).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding88).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding89).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding94).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)grid).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding147).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding120).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding130).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding129).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding135).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding140).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding141).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)__templateBinding146).transientNamescope = ns310;
				((global::Microsoft.Maui.Controls.Element)view).transientNamescope = ns310;
			// Every binding below follows the same three steps. First set Path to a property name
			// on the templated parent, then turn the extension into a BindingBase with
			// ProvideValue (passing null as the service provider), then attach the result to one
			// bindable property of one view.
			__templateBinding36.Path = "BackgroundColor";
			var __bindobj970 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding36).ProvideValue(null);
			// The root's background follows the parent's BackgroundColor. The next four bindings
			// do the same for border color, border brush, border thickness and corner radius.
			radBorder.SetBinding(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, __bindobj970);
			__templateBinding37.Path = "BorderColor";
			var __bindobj971 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding37).ProvideValue(null);
			radBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, __bindobj971);
			__templateBinding38.Path = "BorderBrush";
			var __bindobj972 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding38).ProvideValue(null);
			radBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, __bindobj972);
			__templateBinding41.Path = "BorderThickness";
			var __bindobj973 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding41).ProvideValue(null);
			radBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, __bindobj973);
			__templateBinding42.Path = "CornerRadius";
			var __bindobj974 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding42).ProvideValue(null);
			radBorder.SetBinding(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, __bindobj974);
			// ContentPadding is not attached to the border directly. Its binding becomes the
			// OnPlatform default, so off WinUI the border pads its content, and on WinUI the
			// literal below is used instead.
			__templateBinding43.Path = "ContentPadding";
			var __bindobj975 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding43).ProvideValue(null);
			__mcOnPlatform10.Default = __bindobj975;
			// On WinUI the border gets zero padding, and the WinUI layout binds ContentPadding as
			// its own Padding. The padding therefore still applies, but only inside the layout, so
			// the selection bar in the same grid sits flush with the border's inner edge.
			__mcOnPlatform10.WinUI = "0";
			var __value2055 = __mcOnPlatform10;
			// The service provider gives OnPlatformExtension the target object and property. With
			// these it can pick the value for the running platform and convert a string such as
			// "0" to the property's Thickness type.
			var __valueProvider2055 = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider ();
			__valueProvider2055.Add (typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), new global::Microsoft.Maui.Controls.Xaml.Internals.ValueTargetProvider (radBorder, global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty));
			__valueProvider2055.Add (typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider (new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo (252, 40)));
			var __assignObj2112 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)__value2055).ProvideValue (__valueProvider2055);
			// Off WinUI the extension yields the binding, which passes through as an object. Any
			// other result is cast to Thickness, so a result that is neither would throw
			// InvalidCastException here. On WinUI, "0" becomes a Thickness of 0 on all four sides.
			radBorder.SetValue (global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, (__assignObj2112 is global::Microsoft.Maui.Controls.BindingBase) ? __assignObj2112 : (global::Microsoft.Maui.Thickness)__assignObj2112);
			// This is a fixed automation id for UI automation to find the item. The busy
			// indicator, expand button, checkbox and image get their own fixed ids below; the drag
			// handle and the context menu button get none.
			radBorder.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewItem");
			// Indentation and Spacing are bound on the default layout itself. The WinUI layout
			// binds the same two values and also ContentPadding.
			__templateBinding44.Path = "Indentation";
			var __bindobj976 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding44).ProvideValue(null);
			__templateBinding95.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.IndentationProperty, __bindobj976);
			__templateBinding48.Path = "Spacing";
			var __bindobj977 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding48).ProvideValue(null);
			__templateBinding95.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.SpacingProperty, __bindobj977);
			// The drag handle's style, text color, enabled state and visibility all come from the
			// parent. Visibility is driven by IsDragHandleVisible.
			__templateBinding49.Path = "DragHandleStyle";
			var __bindobj978 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding49).ProvideValue(null);
			// The Style is bound rather than set, so assigning a new style on the parent replaces
			// the handle's style at run time.
			__templateBinding57.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemButton.StyleProperty, __bindobj978);
			__templateBinding51.Path = "TextColor";
			var __bindobj979 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding51).ProvideValue(null);
			__templateBinding57.SetBinding(global::Microsoft.Maui.Controls.Button.TextColorProperty, __bindobj979);
			__templateBinding52.Path = "IsEnabled";
			var __bindobj980 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding52).ProvideValue(null);
			__templateBinding57.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj980);
			__templateBinding53.Path = "IsDragHandleVisible";
			var __bindobj981 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding53).ProvideValue(null);
			__templateBinding57.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj981);
			// The handle is added first, so it is the layout's first child. The later Children.Add
			// calls fix the order of the rest.
			__templateBinding95.Children.Add(__templateBinding57);
			// The busy indicator's IsBusy follows the parent. Its visibility follows
			// IsExpandButtonVisible rather than a flag of its own, so hiding it also hides the
			// expand button it contains.
			__templateBinding54.Path = "BusyIndicatorStyle";
			var __bindobj982 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding54).ProvideValue(null);
			__templateBinding72.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemBusyIndicator.StyleProperty, __bindobj982);
			__templateBinding58.Path = "IsBusy";
			var __bindobj983 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding58).ProvideValue(null);
			__templateBinding72.SetBinding(global::Telerik.Maui.Controls.RadBusyIndicator.IsBusyProperty, __bindobj983);
			__templateBinding59.Path = "IsExpandButtonVisible";
			var __bindobj984 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding59).ProvideValue(null);
			__templateBinding72.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj984);
			__templateBinding72.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewItemBusyIndicator");
			__templateBinding60.Path = "ExpandButtonStyle";
			var __bindobj985 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding60).ProvideValue(null);
			__templateBinding71.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemButton.StyleProperty, __bindobj985);
			// The expand button runs the parent's ToggleExpandedCommand when clicked. IsExpanded
			// and IsLeaf are bound as well, so the button receives the item's expanded and leaf
			// state.
			__templateBinding61.Path = "ToggleExpandedCommand";
			var __bindobj986 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding61).ProvideValue(null);
			__templateBinding71.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, __bindobj986);
			__templateBinding62.Path = "TextColor";
			var __bindobj987 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding62).ProvideValue(null);
			__templateBinding71.SetBinding(global::Microsoft.Maui.Controls.Button.TextColorProperty, __bindobj987);
			__templateBinding63.Path = "IsExpanded";
			var __bindobj988 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding63).ProvideValue(null);
			__templateBinding71.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton.IsExpandedProperty, __bindobj988);
			__templateBinding64.Path = "IsLeaf";
			var __bindobj989 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding64).ProvideValue(null);
			__templateBinding71.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton.IsLeafProperty, __bindobj989);
			__templateBinding65.Path = "IsEnabled";
			var __bindobj990 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding65).ProvideValue(null);
			__templateBinding71.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj990);
			// The expand button is fully bound before it becomes the indicator's Content, and the
			// indicator is added to the layout only after that. The layout therefore receives a
			// complete subtree.
			__templateBinding71.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewExpandButton");
			__templateBinding72.SetValue(global::Telerik.Maui.Controls.RadBusyIndicator.ContentProperty, __templateBinding71);
			__templateBinding95.Children.Add(__templateBinding72);
			__templateBinding67.Path = "CheckBoxStyle";
			var __bindobj991 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding67).ProvideValue(null);
			__templateBinding82.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemCheckBox.StyleProperty, __bindobj991);
			// IsChecked is bound with the extension's Mode left unset. Whether toggling the box
			// writes back to the parent depends on the default binding mode of that property.
			__templateBinding69.Path = "IsChecked";
			var __bindobj992 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding69).ProvideValue(null);
			__templateBinding82.SetBinding(global::Telerik.Maui.Controls.RadCheckBox.IsCheckedProperty, __bindobj992);
			__templateBinding73.Path = "IsEnabled";
			var __bindobj993 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding73).ProvideValue(null);
			__templateBinding82.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj993);
			// The checkbox is visible only while the parent's IsCheckBoxVisible is true. Its
			// enabled state follows the parent's IsEnabled, as it does for the other parts.
			__templateBinding74.Path = "IsCheckBoxVisible";
			var __bindobj994 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding74).ProvideValue(null);
			__templateBinding82.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj994);
			__templateBinding82.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewCheckBox");
			__templateBinding95.Children.Add(__templateBinding82);
			// The image takes its source and style from the parent, and its visibility follows
			// IsImageVisible.
			__templateBinding75.Path = "ImageSource";
			var __bindobj995 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding75).ProvideValue(null);
			__templateBinding88.SetBinding(global::Microsoft.Maui.Controls.Image.SourceProperty, __bindobj995);
			__templateBinding76.Path = "ImageStyle";
			var __bindobj996 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding76).ProvideValue(null);
			__templateBinding88.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemImage.StyleProperty, __bindobj996);
			__templateBinding78.Path = "IsEnabled";
			var __bindobj997 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding78).ProvideValue(null);
			__templateBinding88.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj997);
			__templateBinding79.Path = "IsImageVisible";
			var __bindobj998 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding79).ProvideValue(null);
			__templateBinding88.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj998);
			__templateBinding88.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewImage");
			__templateBinding95.Children.Add(__templateBinding88);
			// The content presenter is added with no bindings, between the image and the context
			// menu button.
			__templateBinding95.Children.Add(__templateBinding89);
			// Unlike the expand button, the context menu button gets no Command binding here. Its
			// style, text color, enabled state and visibility come from the parent.
			__templateBinding80.Path = "ContextMenuButtonStyle";
			var __bindobj999 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding80).ProvideValue(null);
			__templateBinding94.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemButton.StyleProperty, __bindobj999);
			__templateBinding81.Path = "TextColor";
			var __bindobj1000 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding81).ProvideValue(null);
			__templateBinding94.SetBinding(global::Microsoft.Maui.Controls.Button.TextColorProperty, __bindobj1000);
			__templateBinding83.Path = "IsEnabled";
			var __bindobj1001 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding83).ProvideValue(null);
			__templateBinding94.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj1001);
			__templateBinding84.Path = "IsContextMenuButtonVisible";
			var __bindobj1002 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding84).ProvideValue(null);
			__templateBinding94.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj1002);
			__templateBinding95.Children.Add(__templateBinding94);
			// The finished default layout becomes the OnPlatform fallback.
			op.Default = __templateBinding95;
			var on = on45;
			// WinUI is the only platform with an entry, so every other platform falls back to
			// Default.
			on.Platform = new global::System.Collections.Generic.List<string>(1) { "WinUI" };
			// The WinUI layout binds Indentation and Spacing like the default layout. It also
			// binds ContentPadding as its Padding, because the border's padding is zero on WinUI.
			__templateBinding113.Path = "Indentation";
			var __bindobj1003 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding113).ProvideValue(null);
			__templateBinding147.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.IndentationProperty, __bindobj1003);
			__templateBinding114.Path = "Spacing";
			var __bindobj1004 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding114).ProvideValue(null);
			__templateBinding147.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemLayout.SpacingProperty, __bindobj1004);
			__templateBinding115.Path = "ContentPadding";
			var __bindobj1005 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding115).ProvideValue(null);
			__templateBinding147.SetBinding(global::Microsoft.Maui.Controls.Layout.PaddingProperty, __bindobj1005);
			__templateBinding116.Path = "DragHandleStyle";
			var __bindobj1006 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding116).ProvideValue(null);
			__templateBinding120.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemButton.StyleProperty, __bindobj1006);
			__templateBinding117.Path = "TextColor";
			var __bindobj1007 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding117).ProvideValue(null);
			__templateBinding120.SetBinding(global::Microsoft.Maui.Controls.Button.TextColorProperty, __bindobj1007);
			__templateBinding118.Path = "IsEnabled";
			var __bindobj1008 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding118).ProvideValue(null);
			__templateBinding120.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj1008);
			__templateBinding119.Path = "IsDragHandleVisible";
			var __bindobj1009 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding119).ProvideValue(null);
			__templateBinding120.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj1009);
			// From here the WinUI children are built and added in the same order as the default
			// ones: drag handle, busy indicator with the expand button, checkbox, image, content
			// presenter and context menu button.
			__templateBinding147.Children.Add(__templateBinding120);
			__templateBinding121.Path = "BusyIndicatorStyle";
			var __bindobj1010 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding121).ProvideValue(null);
			__templateBinding130.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemBusyIndicator.StyleProperty, __bindobj1010);
			__templateBinding122.Path = "IsBusy";
			var __bindobj1011 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding122).ProvideValue(null);
			__templateBinding130.SetBinding(global::Telerik.Maui.Controls.RadBusyIndicator.IsBusyProperty, __bindobj1011);
			__templateBinding123.Path = "IsExpandButtonVisible";
			var __bindobj1012 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding123).ProvideValue(null);
			__templateBinding130.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj1012);
			__templateBinding130.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewItemBusyIndicator");
			__templateBinding124.Path = "ExpandButtonStyle";
			var __bindobj1013 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding124).ProvideValue(null);
			__templateBinding129.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemButton.StyleProperty, __bindobj1013);
			__templateBinding125.Path = "ToggleExpandedCommand";
			var __bindobj1014 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding125).ProvideValue(null);
			__templateBinding129.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, __bindobj1014);
			__templateBinding126.Path = "TextColor";
			var __bindobj1015 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding126).ProvideValue(null);
			__templateBinding129.SetBinding(global::Microsoft.Maui.Controls.Button.TextColorProperty, __bindobj1015);
			__templateBinding127.Path = "IsExpanded";
			var __bindobj1016 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding127).ProvideValue(null);
			__templateBinding129.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton.IsExpandedProperty, __bindobj1016);
			__templateBinding128.Path = "IsLeaf";
			var __bindobj1017 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding128).ProvideValue(null);
			__templateBinding129.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton.IsLeafProperty, __bindobj1017);
			__templateBinding131.Path = "IsEnabled";
			var __bindobj1018 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding131).ProvideValue(null);
			__templateBinding129.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj1018);
			__templateBinding129.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewExpandButton");
			// The nesting matches the default layout: the expand button is the busy indicator's
			// content, and the indicator's visibility follows IsExpandButtonVisible.
			__templateBinding130.SetValue(global::Telerik.Maui.Controls.RadBusyIndicator.ContentProperty, __templateBinding129);
			__templateBinding147.Children.Add(__templateBinding130);
			__templateBinding132.Path = "CheckBoxStyle";
			var __bindobj1019 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding132).ProvideValue(null);
			__templateBinding135.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemCheckBox.StyleProperty, __bindobj1019);
			__templateBinding133.Path = "IsChecked";
			var __bindobj1020 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding133).ProvideValue(null);
			__templateBinding135.SetBinding(global::Telerik.Maui.Controls.RadCheckBox.IsCheckedProperty, __bindobj1020);
			__templateBinding136.Path = "IsEnabled";
			var __bindobj1021 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding136).ProvideValue(null);
			__templateBinding135.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj1021);
			__templateBinding137.Path = "IsCheckBoxVisible";
			var __bindobj1022 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding137).ProvideValue(null);
			__templateBinding135.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj1022);
			__templateBinding135.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewCheckBox");
			__templateBinding147.Children.Add(__templateBinding135);
			__templateBinding138.Path = "ImageSource";
			var __bindobj1023 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding138).ProvideValue(null);
			__templateBinding140.SetBinding(global::Microsoft.Maui.Controls.Image.SourceProperty, __bindobj1023);
			__templateBinding139.Path = "ImageStyle";
			var __bindobj1024 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding139).ProvideValue(null);
			__templateBinding140.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemImage.StyleProperty, __bindobj1024);
			__templateBinding142.Path = "IsEnabled";
			var __bindobj1025 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding142).ProvideValue(null);
			__templateBinding140.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj1025);
			__templateBinding143.Path = "IsImageVisible";
			var __bindobj1026 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding143).ProvideValue(null);
			__templateBinding140.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj1026);
			__templateBinding140.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadTreeViewImage");
			__templateBinding147.Children.Add(__templateBinding140);
			// The WinUI content presenter, like the default one, gets no bindings and sits between
			// the image and the context menu button.
			__templateBinding147.Children.Add(__templateBinding141);
			__templateBinding144.Path = "ContextMenuButtonStyle";
			var __bindobj1027 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding144).ProvideValue(null);
			__templateBinding146.SetBinding(global::Telerik.Maui.Controls.TreeView.TreeViewItemButton.StyleProperty, __bindobj1027);
			__templateBinding145.Path = "TextColor";
			var __bindobj1028 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding145).ProvideValue(null);
			__templateBinding146.SetBinding(global::Microsoft.Maui.Controls.Button.TextColorProperty, __bindobj1028);
			__templateBinding148.Path = "IsEnabled";
			var __bindobj1029 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding148).ProvideValue(null);
			__templateBinding146.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __bindobj1029);
			__templateBinding149.Path = "IsContextMenuButtonVisible";
			var __bindobj1030 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding149).ProvideValue(null);
			__templateBinding146.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj1030);
			__templateBinding147.Children.Add(__templateBinding146);
			// The WinUI layout is the grid's first child and the selection bar is added after it.
			// The bar is therefore drawn on top where the two overlap in the grid's single cell.
			grid.Children.Add(__templateBinding147);
			__templateBinding150.Path = "IsSelected";
			var __bindobj1031 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)__templateBinding150).ProvideValue(null);
			// The selection bar is visible only while the parent's IsSelected is true.
			view.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __bindobj1031);
			__dynRes24.Key = "RadPrimaryColor";
			var __valueProvider2056 = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider ();
			__valueProvider2056.Add (typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider (new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo (293, 56)));
			// ProvideValue returns a DynamicResource, and only its key is used. The bar's
			// background is therefore looked up from resources at run time rather than resolved
			// here.
			var __dynRes2082 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.Internals.DynamicResource>)__dynRes24).ProvideValue(__valueProvider2056);
			((global::Microsoft.Maui.Controls.Internals.IDynamicResourceHandler)view).SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, __dynRes2082.Key);
			// Start alignment with a width request of 4 keeps the bar as a thin strip at the
			// grid's leading edge instead of stretching it across the row.
			view.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
			// The bar's corners are rounded by 2, half its width of 4, so its ends come out as
			// half circles.
			view.SetValue(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, new global::Microsoft.Maui.Thickness(2.000000));
			view.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 4.000000);
			// The bar fills the grid's height and is then scaled to 61 percent of it around its
			// vertical anchor. With the default AnchorY of 0.5, a 40-unit-tall item gets a bar
			// about 24.4 units tall, centered, with about 7.8 units free above and below.
			view.SetValue(global::Microsoft.Maui.Controls.VisualElement.ScaleYProperty, 0.610000);
			grid.Children.Add(view);
			// The grid holding the layout and the bar becomes the WinUI entry's value. The entry
			// is registered with OnPlatform only after it is complete.
			on.Value = grid;
			op.Platforms.Add(on);
			// Casting OnPlatform to View uses its implicit conversion, which picks the value for
			// the running platform at this moment. Only the chosen layout becomes the border's
			// content, even though both were built.
			radBorder.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, (global::Microsoft.Maui.Controls.View)op);
			// The root is returned with its content, bindings and name scope in place. Its
			// template bindings resolve once it is placed under a templated parent.
			return radBorder;
			}
		}
	}
}
