#nullable disable

using System.CodeDom.Compiler;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml.Diagnostics;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Platform.Styles
{
	public partial class TreeView : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private void InitializeComponent()
		{
			global::Microsoft.Maui.Controls.Internals.NameScope __nameScope0 = new global::Microsoft.Maui.Controls.Internals.NameScope();
			global::System.Reflection.PropertyInfo setterValueProperty = typeof(global::Microsoft.Maui.Controls.Setter).GetRuntimeProperty("Value");
			global::System.Reflection.PropertyInfo styleBasedOnProperty = typeof(global::Microsoft.Maui.Controls.Style).GetRuntimeProperty("BasedOn");

			TreeViewItemViewTemplateLoader itemViewTemplateLoader = new TreeViewItemViewTemplateLoader();
			global::Microsoft.Maui.Controls.ControlTemplate itemViewControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate(itemViewTemplateLoader.LoadDataTemplate);
			itemViewTemplateLoader.parentValues = new object[] { itemViewControlTemplate, this };
			itemViewTemplateLoader.root = this;
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemViewControlTemplate", itemViewControlTemplate);

			TreeViewItemViewExpandButtonTemplateLoader expandButtonTemplateLoader = new TreeViewItemViewExpandButtonTemplateLoader();
			global::Microsoft.Maui.Controls.ControlTemplate expandButtonControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate(expandButtonTemplateLoader.LoadDataTemplate);
			expandButtonTemplateLoader.parentValues = new object[] { expandButtonControlTemplate, this };
			expandButtonTemplateLoader.root = this;
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemViewExpandButtonControlTemplate", expandButtonControlTemplate);

			TreeViewItemViewImageTemplateLoader imageTemplateLoader = new TreeViewItemViewImageTemplateLoader();
			global::Microsoft.Maui.Controls.ControlTemplate imageControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate(imageTemplateLoader.LoadDataTemplate);
			imageTemplateLoader.parentValues = new object[] { imageControlTemplate, this };
			imageTemplateLoader.root = this;
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemViewImageControlTemplate", imageControlTemplate);

			TreeViewItemViewCheckBoxTemplateLoader checkBoxTemplateLoader = new TreeViewItemViewCheckBoxTemplateLoader();
			global::Microsoft.Maui.Controls.ControlTemplate checkBoxControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate(checkBoxTemplateLoader.LoadDataTemplate);
			checkBoxTemplateLoader.parentValues = new object[] { checkBoxControlTemplate, this };
			checkBoxTemplateLoader.root = this;
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemViewCheckBoxControlTemplate", checkBoxControlTemplate);

			TreeViewItemViewFullTemplateLoader fullTemplateLoader = new TreeViewItemViewFullTemplateLoader();
			global::Microsoft.Maui.Controls.ControlTemplate fullControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate(fullTemplateLoader.LoadDataTemplate);
			fullTemplateLoader.parentValues = new object[] { fullControlTemplate, this };
			fullTemplateLoader.root = this;
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemViewFullControlTemplate", fullControlTemplate);

			global::Microsoft.Maui.Controls.Setter imageWidthSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty};
			imageWidthSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Android = "48", iOS = "44", MacCatalyst = "24", WinUI = "26"}, imageWidthSetter, 341, 41);
			global::Microsoft.Maui.Controls.Setter imageHeightSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty};
			imageHeightSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Android = "48", iOS = "44", MacCatalyst = "24", WinUI = "26"}, imageHeightSetter, 342, 42);
			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_2 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemImage))
			{
				Setters = 
				{
					imageWidthSetter,
					imageHeightSetter,
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Image.AspectProperty, Value = global::Microsoft.Maui.Aspect.Center},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Start},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center}
				}
			};
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemImageStyle", telerikTheming_Styles_Platform_TreeView_xaml_2);

			global::Microsoft.Maui.Controls.Setter buttonWidthSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty};
			buttonWidthSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Android = "48", iOS = "44", MacCatalyst = "24", WinUI = "26"}, buttonWidthSetter, 355, 41);
			global::Microsoft.Maui.Controls.Setter buttonHeightSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty};
			buttonHeightSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Android = "48", iOS = "44", MacCatalyst = "24", WinUI = "26"}, buttonHeightSetter, 356, 42);
			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_4 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemButton))
			{
				Setters = 
				{
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Value = global::Microsoft.Maui.Graphics.Colors.Transparent},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.BorderColorProperty, Value = global::Microsoft.Maui.Graphics.Colors.Transparent},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadButton.BorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness (0.0)},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.BorderWidthProperty, Value = 0.0},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.CornerRadiusProperty, Value = 0},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.PaddingProperty, Value = new global::Microsoft.Maui.Thickness (0.0)},
					buttonWidthSetter,
					buttonHeightSetter,
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Start},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.FontFamilyProperty, Value = global::Telerik.Maui.TelerikFont.Name},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.FontSizeProperty, Value = 12.0}
				}
			};
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemButtonStyle", telerikTheming_Styles_Platform_TreeView_xaml_4);

			global::Microsoft.Maui.Controls.Setter checkBoxWidthSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty};
			checkBoxWidthSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Android = "48", iOS = "44", MacCatalyst = "24", WinUI = "26"}, checkBoxWidthSetter, 365, 41);
			global::Microsoft.Maui.Controls.Setter checkBoxHeightSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty};
			checkBoxHeightSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Android = "48", iOS = "44", MacCatalyst = "24", WinUI = "26"}, checkBoxHeightSetter, 366, 42);
			global::Microsoft.Maui.Controls.Setter uncheckedColorSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadCheckBox.UncheckedColorProperty};
			uncheckedColorSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Default = ProvideDynamicResource("RadOnAppSurfaceColorLighten80", 369, 43), Android = ProvideDynamicResource("RadOnAppSurfaceColor", 369, 43), WinUI = ProvideDynamicResource("RadOnAppSurfaceColorLighten60", 369, 43)}, uncheckedColorSetter, 369, 43);
			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_6 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemCheckBox))
			{
				Setters = 
				{
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadCheckBox.IsAnimatedProperty, Value = false},
					checkBoxWidthSetter,
					checkBoxHeightSetter,
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Start},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center},
					uncheckedColorSetter
				}
			};
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemCheckBoxStyle", telerikTheming_Styles_Platform_TreeView_xaml_6);

			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_10;
			telerikTheming_Styles_Platform_TreeView_xaml_10 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemExpandButton));
			telerikTheming_Styles_Platform_TreeView_xaml_10.BasedOn = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("TreeViewItemButtonStyle", new object[]{telerikTheming_Styles_Platform_TreeView_xaml_10, this}, styleBasedOnProperty, __nameScope0, 372, 97);
			{
				global::Microsoft.Maui.Controls.Setter telerikTheming_Styles_Platform_TreeView_xaml_11;
				telerikTheming_Styles_Platform_TreeView_xaml_11 = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.TextProperty, Value = (string) (global::Telerik.Maui.TelerikFont.IconEmpty )};
				telerikTheming_Styles_Platform_TreeView_xaml_10.Setters.Add(telerikTheming_Styles_Platform_TreeView_xaml_11);
				global::Microsoft.Maui.Controls.Setter telerikTheming_Styles_Platform_TreeView_xaml_13;
				telerikTheming_Styles_Platform_TreeView_xaml_13 = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = new global::Microsoft.Maui.Controls.VisualStateGroupList ()
				{
					new global::Microsoft.Maui.Controls.VisualStateGroup ()
					{
						Name = "ExpandStates",
						States =
						{
							new global::Microsoft.Maui.Controls.VisualState () {Name = "Leaf"},
							new global::Microsoft.Maui.Controls.VisualState () {Name = "Expanded", Setters = { new global::Microsoft.Maui.Controls.Setter () {Property = global::Microsoft.Maui.Controls.Button.TextProperty, Value = (string) (global::Telerik.Maui.TelerikFont.IconDownArrow )} }},
							new global::Microsoft.Maui.Controls.VisualState () {Name = "Collapsed", Setters = { new global::Microsoft.Maui.Controls.Setter () {Property = global::Microsoft.Maui.Controls.Button.TextProperty, Value = (string) (global::Telerik.Maui.TelerikFont.IconRightArrow )} }}
						}
					}
				}};
				telerikTheming_Styles_Platform_TreeView_xaml_10.Setters.Add(telerikTheming_Styles_Platform_TreeView_xaml_13);
			}
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemExpandButtonStyle", telerikTheming_Styles_Platform_TreeView_xaml_10);

			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_17;
			telerikTheming_Styles_Platform_TreeView_xaml_17 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemContextMenuButton));
			telerikTheming_Styles_Platform_TreeView_xaml_17.BasedOn = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("TreeViewItemButtonStyle", new object[]{telerikTheming_Styles_Platform_TreeView_xaml_17, this}, styleBasedOnProperty, __nameScope0, 393, 107);
			telerikTheming_Styles_Platform_TreeView_xaml_17.Setters.Add(new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.End});
			telerikTheming_Styles_Platform_TreeView_xaml_17.Setters.Add(new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.TextProperty, Value = (string) (global::Telerik.Maui.TelerikFont.IconDotsVert )});
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemContextMenuButtonStyle", telerikTheming_Styles_Platform_TreeView_xaml_17);

			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_20;
			telerikTheming_Styles_Platform_TreeView_xaml_20 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemDragHandle));
			telerikTheming_Styles_Platform_TreeView_xaml_20.BasedOn = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("TreeViewItemButtonStyle", new object[]{telerikTheming_Styles_Platform_TreeView_xaml_20, this}, styleBasedOnProperty, __nameScope0, 398, 93);
			telerikTheming_Styles_Platform_TreeView_xaml_20.Setters.Add(new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.Button.TextProperty, Value = (string) (global::Telerik.Maui.TelerikFont.IconMenu )});
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemDragHandleStyle", telerikTheming_Styles_Platform_TreeView_xaml_20);

			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_24 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemBusyIndicator))
			{
				Setters = 
				{
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadBusyIndicator.AnimationContentWidthRequestProperty, Value = 16.0},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadBusyIndicator.AnimationContentHeightRequestProperty, Value = 16.0},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadBusyIndicator.AnimationContentColorProperty, Value = ProvideDynamicResource("RadOnAppSurfaceColor", 405, 50)},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadBusyIndicator.AnimationTypeProperty, Value = global::Telerik.Maui.Controls.AnimationType.Animation9},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Start},
					new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center}
				}
			};
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemBusyIndicatorStyle", telerikTheming_Styles_Platform_TreeView_xaml_24);

			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_27 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemView));

			global::Microsoft.Maui.Controls.Trigger telerikTheming_Styles_Platform_TreeView_xaml_31 = new global::Microsoft.Maui.Controls.Trigger(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemView))
			{
				Property = global::Telerik.Maui.Controls.TreeView.TreeViewItemView.IsExpandButtonVisibleProperty, 
				Value = "True", 
			};
			global::Microsoft.Maui.Controls.Setter expandButtonTemplateSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadCompositeContentView.ControlTemplateProperty};
			expandButtonTemplateSetter.Value = (global::Microsoft.Maui.Controls.ControlTemplate)ProvideStaticResource("TreeViewItemViewExpandButtonControlTemplate", new object[]{expandButtonTemplateSetter, telerikTheming_Styles_Platform_TreeView_xaml_31, telerikTheming_Styles_Platform_TreeView_xaml_27, this}, setterValueProperty, __nameScope0, 448, 52);
			telerikTheming_Styles_Platform_TreeView_xaml_31.Setters.Add(expandButtonTemplateSetter);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Triggers.Add(telerikTheming_Styles_Platform_TreeView_xaml_31);

			global::Microsoft.Maui.Controls.Trigger telerikTheming_Styles_Platform_TreeView_xaml_35 = new global::Microsoft.Maui.Controls.Trigger(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemView))
			{
				Property = global::Telerik.Maui.Controls.TreeView.TreeViewItemView.IsImageVisibleProperty, 
				Value = "True", 
			};
			global::Microsoft.Maui.Controls.Setter imageTemplateSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadCompositeContentView.ControlTemplateProperty};
			imageTemplateSetter.Value = (global::Microsoft.Maui.Controls.ControlTemplate)ProvideStaticResource("TreeViewItemViewImageControlTemplate", new object[]{imageTemplateSetter, telerikTheming_Styles_Platform_TreeView_xaml_35, telerikTheming_Styles_Platform_TreeView_xaml_27, this}, setterValueProperty, __nameScope0, 451, 52);
			telerikTheming_Styles_Platform_TreeView_xaml_35.Setters.Add(imageTemplateSetter);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Triggers.Add(telerikTheming_Styles_Platform_TreeView_xaml_35);

			global::Microsoft.Maui.Controls.Trigger telerikTheming_Styles_Platform_TreeView_xaml_39 = new global::Microsoft.Maui.Controls.Trigger(typeof(global::Telerik.Maui.Controls.TreeView.TreeViewItemView))
			{
				Property = global::Telerik.Maui.Controls.TreeView.TreeViewItemView.IsCheckBoxVisibleProperty, 
				Value = "True", 
			};
			global::Microsoft.Maui.Controls.Setter checkBoxTemplateSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadCompositeContentView.ControlTemplateProperty};
			checkBoxTemplateSetter.Value = (global::Microsoft.Maui.Controls.ControlTemplate)ProvideStaticResource("TreeViewItemViewCheckBoxControlTemplate", new object[]{checkBoxTemplateSetter, telerikTheming_Styles_Platform_TreeView_xaml_39, telerikTheming_Styles_Platform_TreeView_xaml_27, this}, setterValueProperty, __nameScope0, 454, 52);
			telerikTheming_Styles_Platform_TreeView_xaml_39.Setters.Add(checkBoxTemplateSetter);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Triggers.Add(telerikTheming_Styles_Platform_TreeView_xaml_39);

			global::Microsoft.Maui.Controls.Setter itemViewTemplateSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadCompositeContentView.ControlTemplateProperty};
			itemViewTemplateSetter.Value = (global::Microsoft.Maui.Controls.ControlTemplate)ProvideStaticResource("TreeViewItemViewControlTemplate", new object[]{itemViewTemplateSetter, telerikTheming_Styles_Platform_TreeView_xaml_27, this}, setterValueProperty, __nameScope0, 412, 44);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(itemViewTemplateSetter);
			global::Microsoft.Maui.Controls.Setter minimumHeightSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualElement.MinimumHeightRequestProperty};
			minimumHeightSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Android = "48", iOS = "44", MacCatalyst = "24", WinUI = "32"}, minimumHeightSetter, 413, 49);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(minimumHeightSetter);
			global::Microsoft.Maui.Controls.Setter contentPaddingSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadBorderContentView.ContentPaddingProperty};
			contentPaddingSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Default = "0", iOS = "16, 0", MacCatalyst = "6, 0", WinUI = "8, 0"}, contentPaddingSetter, 414, 43);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(contentPaddingSetter);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.ItemsView.ItemView.TextColorProperty, Value = ProvideDynamicResource("RadOnAppSurfaceColor", 415, 38)});
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadBorderContentView.BorderColorProperty, Value = ProvideDynamicResource("RadTreeViewItemBorderColor", 416, 40)});
			global::Microsoft.Maui.Controls.Setter borderThicknessSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadBorderContentView.BorderThicknessProperty};
			borderThicknessSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Default = "0, 0, 0, 1", WinUI = "6, 3"}, borderThicknessSetter, 417, 44);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(borderThicknessSetter);
			global::Microsoft.Maui.Controls.Setter cornerRadiusSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadBorderContentView.CornerRadiusProperty};
			cornerRadiusSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Default = "0", WinUI = "4"}, cornerRadiusSetter, 418, 41);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(cornerRadiusSetter);
			global::Microsoft.Maui.Controls.Setter expandButtonStyleSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.TreeView.TreeViewItemView.ExpandButtonStyleProperty};
			expandButtonStyleSetter.Value = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("TreeViewItemExpandButtonStyle", new object[]{expandButtonStyleSetter, telerikTheming_Styles_Platform_TreeView_xaml_27, this}, setterValueProperty, __nameScope0, 419, 46);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(expandButtonStyleSetter);
			global::Microsoft.Maui.Controls.Setter busyIndicatorStyleSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.TreeView.TreeViewItemView.BusyIndicatorStyleProperty};
			busyIndicatorStyleSetter.Value = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("TreeViewItemBusyIndicatorStyle", new object[]{busyIndicatorStyleSetter, telerikTheming_Styles_Platform_TreeView_xaml_27, this}, setterValueProperty, __nameScope0, 420, 47);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(busyIndicatorStyleSetter);
			global::Microsoft.Maui.Controls.Setter imageStyleSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.TreeView.TreeViewItemView.ImageStyleProperty};
			imageStyleSetter.Value = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("TreeViewItemImageStyle", new object[]{imageStyleSetter, telerikTheming_Styles_Platform_TreeView_xaml_27, this}, setterValueProperty, __nameScope0, 421, 39);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(imageStyleSetter);
			global::Microsoft.Maui.Controls.Setter checkBoxStyleSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.TreeView.TreeViewItemView.CheckBoxStyleProperty};
			checkBoxStyleSetter.Value = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("TreeViewItemCheckBoxStyle", new object[]{checkBoxStyleSetter, telerikTheming_Styles_Platform_TreeView_xaml_27, this}, setterValueProperty, __nameScope0, 422, 42);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(checkBoxStyleSetter);
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.ItemsView.ItemView.VerticalContentOptionsProperty, Value = global::Microsoft.Maui.Controls.LayoutOptions.Center});
			telerikTheming_Styles_Platform_TreeView_xaml_27.Setters.Add(new global::Microsoft.Maui.Controls.Setter() {Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = new global::Microsoft.Maui.Controls.VisualStateGroupList ()
			{
				new global::Microsoft.Maui.Controls.VisualStateGroup ()
				{
					Name = "CommonStates",
					States =
					{
						new global::Microsoft.Maui.Controls.VisualState () {Name = "Normal"},
						new global::Microsoft.Maui.Controls.VisualState () {Name = "PointerOver", Setters = { new global::Microsoft.Maui.Controls.Setter () {Property = global::Telerik.Maui.Controls.RadBorderContentView.BackgroundColorProperty, Value = ProvideDynamicResource("RadTreeViewItemPointerOverBackgroundColor", 430, 64)} }},
						new global::Microsoft.Maui.Controls.VisualState () {Name = "Disabled", Setters = { new global::Microsoft.Maui.Controls.Setter () {Property = global::Telerik.Maui.Controls.ItemsView.ItemView.TextColorProperty, Value = ProvideDynamicResource("LabelDisabledTextColor", 435, 58)} }},
						new global::Microsoft.Maui.Controls.VisualState () {Name = "Selected", Setters = { new global::Microsoft.Maui.Controls.Setter () {Property = global::Telerik.Maui.Controls.RadBorderContentView.BackgroundColorProperty, Value = ProvideDynamicResource("RadTreeViewItemSelectedBackgroundColor", 440, 64)} }}
					}
				}
			}});
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("TreeViewItemViewStyle", telerikTheming_Styles_Platform_TreeView_xaml_27);

			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_44 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadTreeView));
			global::Microsoft.Maui.Controls.Setter levelIndentationSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadTreeView.LevelIndentationProperty};
			levelIndentationSetter.Value = ProvideSetterValue(new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension() {Android = "48", MacCatalyst = "24", iOS = "44", WinUI = "26"}, levelIndentationSetter, 460, 45);
			telerikTheming_Styles_Platform_TreeView_xaml_44.Setters.Add(levelIndentationSetter);
			global::Microsoft.Maui.Controls.Setter itemStyleSetter = new global::Microsoft.Maui.Controls.Setter() {Property = global::Telerik.Maui.Controls.RadItemsView.ItemStyleProperty};
			itemStyleSetter.Value = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("TreeViewItemViewStyle", new object[]{itemStyleSetter, telerikTheming_Styles_Platform_TreeView_xaml_44, this}, setterValueProperty, __nameScope0, 461, 38);
			telerikTheming_Styles_Platform_TreeView_xaml_44.Setters.Add(itemStyleSetter);
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add("RadTreeViewStyle", telerikTheming_Styles_Platform_TreeView_xaml_44);

			global::Microsoft.Maui.Controls.Style telerikTheming_Styles_Platform_TreeView_xaml_46 = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadTreeView));
			telerikTheming_Styles_Platform_TreeView_xaml_46.BasedOn = (global::Microsoft.Maui.Controls.Style)ProvideStaticResource("RadTreeViewStyle", new object[]{telerikTheming_Styles_Platform_TreeView_xaml_46, this}, styleBasedOnProperty, __nameScope0, 463, 57);
			((global::Microsoft.Maui.Controls.ResourceDictionary)(object)this).Add(telerikTheming_Styles_Platform_TreeView_xaml_46);
		}

		static global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider CreateXmlLineInfoProvider(int lineNumber, int linePosition)
		{
			return new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(lineNumber, linePosition));
		}

		static object ProvideSetterValue(global::Microsoft.Maui.Controls.Xaml.IMarkupExtension markupExtension, global::Microsoft.Maui.Controls.Setter setter, int lineNumber, int linePosition)
		{
			global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
			serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), new global::Microsoft.Maui.Controls.Xaml.Internals.ValueTargetProvider(setter, typeof(global::Microsoft.Maui.Controls.Setter).GetRuntimeProperty("Value")));
			serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), CreateXmlLineInfoProvider(lineNumber, linePosition));
			return markupExtension.ProvideValue(serviceProvider);
		}

		static object ProvideDynamicResource(string key, int lineNumber, int linePosition)
		{
			global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
			serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), CreateXmlLineInfoProvider(lineNumber, linePosition));
			return ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.Internals.DynamicResource>)new global::Microsoft.Maui.Controls.Xaml.DynamicResourceExtension() {Key = key}).ProvideValue(serviceProvider);
		}

		object ProvideStaticResource(string key, object[] parentValues, global::System.Reflection.PropertyInfo targetProperty, global::Microsoft.Maui.Controls.Internals.INameScope nameScope, int lineNumber, int linePosition)
		{
			global::Microsoft.Maui.Controls.Internals.INameScope[] scopes = new global::Microsoft.Maui.Controls.Internals.INameScope[parentValues.Length];
			for (int i = 0; i < scopes.Length; i++)
				scopes[i] = nameScope;
			global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider valueTargetProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValues, targetProperty, scopes, this);
			global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
			serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), valueTargetProvider);
			serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), valueTargetProvider);
			serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider), valueTargetProvider);
			serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), CreateXmlLineInfoProvider(lineNumber, linePosition));
			return new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension() {Key = key}.ProvideValue(serviceProvider);
		}
	}
}
#pragma warning restore
