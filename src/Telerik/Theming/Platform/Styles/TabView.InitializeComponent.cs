/*
 * Fills a resource dictionary with templates, styles and visual states for a tab view, fixing
 * per-platform values once while it is built. Bottom, left and right header and header-item styles
 * extend shared base styles. Triggers on the tab view style swap in those variants by key when the
 * header position changes. An implicit style based on it covers unstyled tab views.
 */
using System.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;


namespace Telerik.Theming.Platform.Styles
{
	public partial class TabView : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		/// <summary>
		/// Order matters: each base style and setter value must exist before styles referencing it
		/// are built.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private void InitializeComponent()
		{
			var headerTemplate = new ControlTemplate(__loadDataTemplateRoot_2);
			this.Add("TabViewHeaderControlTemplate", headerTemplate);

			var headerStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewHeader));
			headerStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.TabViewContentBase.BackgroundColorProperty, Value = Dynamic("RadTabViewHeaderBackgroundColor") });
			headerStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.TabViewContentBase.BorderColorProperty, Value = Dynamic("RadTabViewBorderColor") });
			headerStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "1", android: "0, 0, 0, 1", iOS: "0, 0, 0, 1", winUI: "1, 1, 1, 0"));
			headerStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.CornerRadiusProperty, "0", macCatalyst: "4"));
			headerStyle.Setters.Add(PlatformSetter(View.HorizontalOptionsProperty, "Fill", macCatalyst: "Center"));
			headerStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Fill });
			this.Add("TabViewHeaderStyle", headerStyle);

			var bottomHeaderStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewHeader)) { BasedOn = headerStyle };
			bottomHeaderStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "1", android: "0, 1, 0, 0", iOS: "0, 1, 0, 0", winUI: "1, 0, 1, 1"));
			this.Add("TabViewBottomHeaderStyle", bottomHeaderStyle);

			var leftHeaderStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewHeader)) { BasedOn = headerStyle };
			leftHeaderStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "1", android: "0, 0, 1, 0", iOS: "0, 0, 1, 0", winUI: "1, 1, 0, 1"));
			leftHeaderStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
			leftHeaderStyle.Setters.Add(PlatformSetter(View.VerticalOptionsProperty, "Fill", macCatalyst: "Center"));
			this.Add("TabViewLeftHeaderStyle", leftHeaderStyle);

			var rightHeaderStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewHeader)) { BasedOn = headerStyle };
			rightHeaderStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "1", android: "1, 0, 0, 0", iOS: "1, 0, 0, 0", winUI: "0, 1, 1, 1"));
			rightHeaderStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
			rightHeaderStyle.Setters.Add(PlatformSetter(View.VerticalOptionsProperty, "Fill", macCatalyst: "Center"));
			this.Add("TabViewRightHeaderStyle", rightHeaderStyle);

			var androidStates = CommonStates(
				State("Selected",
					new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.TextColorProperty, Value = Dynamic("RadPrimaryColor") },
					new Setter { Property = global::Telerik.Maui.Controls.TabViewContentBase.BorderColorProperty, Value = Dynamic("RadPrimaryColor") }),
				State("Disabled",
					new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.TextColorProperty, Value = Dynamic("LabelDisabledTextColor") }));
			this.Add("TabViewHeaderItemVisualStates_Android", androidStates);

			var iOSStates = CommonStates(
				State("Selected",
					new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.TextColorProperty, Value = Dynamic("RadPrimaryColor") }),
				State("Disabled",
					new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.TextColorProperty, Value = Dynamic("LabelDisabledTextColor") }));
			this.Add("TabViewHeaderItemVisualStates_iOS", iOSStates);

			var winUIStates = CommonStates(
				State("Selected",
					new Setter { Property = global::Telerik.Maui.Controls.TabViewContentBase.BackgroundColorProperty, Value = Dynamic("RadTabViewHeaderItemSelectedBackgroundColor") }),
				State("Disabled",
					new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.TextColorProperty, Value = Dynamic("LabelDisabledTextColor") }));
			this.Add("TabViewHeaderItemVisualStates_WinUI", winUIStates);

			var macCatalystStates = CommonStates(
				State("Selected",
					new Setter { Property = global::Telerik.Maui.Controls.TabViewContentBase.BackgroundColorProperty, Value = Dynamic("RadTabViewHeaderItemSelectedBackgroundColor") },
					new Setter { Property = global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, Value = new Thickness(1) }),
				State("Disabled",
					new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.TextColorProperty, Value = Dynamic("LabelDisabledTextColor") }));
			this.Add("TabViewHeaderItemVisualStates_MacCatalyst", macCatalystStates);

			var headerItemTemplate = new ControlTemplate(__loadDataTemplateRoot_4);
			this.Add("TabViewHeaderItemControlTemplate", headerItemTemplate);

			var headerItemStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewHeaderItem));
			headerItemStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = headerItemTemplate });
			headerItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewHeaderItem.TextColorProperty, Dynamic("RadOnAppSurfaceColor"), android: Dynamic("RadSubtleColor"), iOS: Dynamic("RadSubtleColor")));
			headerItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderColorProperty, "Transparent", winUI: Dynamic("RadTabViewBorderColor"), macCatalyst: Dynamic("RadTabViewBorderColor")));
			headerItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "0", android: "0, 0, 0, 2", winUI: "0, 0, 1, 0"));
			headerItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.CornerRadiusProperty, "0", macCatalyst: "4"));
			headerItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.ContentPaddingProperty, "10, 15", macCatalyst: "20, 5"));
			headerItemStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.ImageSpacingProperty, Value = 4d });
			headerItemStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
			headerItemStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.TabViewHeaderItem.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
			headerItemStyle.Setters.Add(PlatformSetter(VisualStateManager.VisualStateGroupsProperty, null, android: androidStates, iOS: iOSStates, winUI: winUIStates, macCatalyst: macCatalystStates));
			this.Add("TabViewHeaderItemStyle", headerItemStyle);

			var bottomHeaderItemStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewHeaderItem)) { BasedOn = headerItemStyle };
			bottomHeaderItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "0", android: "0, 2, 0, 0", winUI: "0, 0, 1, 0"));
			this.Add("TabViewBottomHeaderItemStyle", bottomHeaderItemStyle);

			var leftHeaderItemStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewHeaderItem)) { BasedOn = headerItemStyle };
			leftHeaderItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "0", android: "0, 0, 2, 0", winUI: "0, 0, 0, 1"));
			leftHeaderItemStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start });
			this.Add("TabViewLeftHeaderItemStyle", leftHeaderItemStyle);

			var rightHeaderItemStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewHeaderItem)) { BasedOn = headerItemStyle };
			rightHeaderItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "0", android: "2, 0, 0, 0", winUI: "0, 0, 0, 1"));
			rightHeaderItemStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start });
			this.Add("TabViewRightHeaderItemStyle", rightHeaderItemStyle);

			var contentTemplate = new ControlTemplate(__loadDataTemplateRoot_6);
			this.Add("TabViewContentControlTemplate", contentTemplate);

			var contentStyle = new Style(typeof(global::Telerik.Maui.Controls.TabViewContent));
			contentStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.TabViewContentBase.BackgroundColorProperty, Value = Dynamic("RadSurfaceAltColor") });
			contentStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.TabViewContentBase.BorderColorProperty, Value = Dynamic("RadTabViewBorderColor") });
			contentStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.BorderThicknessProperty, "0", winUI: "1", macCatalyst: "1"));
			contentStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.TabViewContentBase.CornerRadiusProperty, "0", macCatalyst: "4"));
			this.Add("TabViewContentStyle", contentStyle);

			var tabViewTemplate = new ControlTemplate(__loadDataTemplateRoot_8);
			this.Add("RadTabViewControlTemplate", tabViewTemplate);

			var tabViewStyle = new Style(typeof(global::Telerik.Maui.Controls.RadTabView));
			tabViewStyle.Triggers.Add(HeaderPositionTrigger("Bottom", "TabViewBottomHeaderStyle", "TabViewBottomHeaderItemStyle"));
			tabViewStyle.Triggers.Add(HeaderPositionTrigger("Left", "TabViewLeftHeaderStyle", "TabViewLeftHeaderItemStyle"));
			tabViewStyle.Triggers.Add(HeaderPositionTrigger("Right", "TabViewRightHeaderStyle", "TabViewRightHeaderItemStyle"));
			tabViewStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadTabView.HeaderTemplateProperty, Value = headerTemplate });
			tabViewStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadTabView.HeaderStyleProperty, Value = headerStyle });
			tabViewStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadTabView.HeaderItemTemplateProperty, Value = headerItemTemplate });
			tabViewStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadTabView.HeaderItemStyleProperty, Value = headerItemStyle });
			tabViewStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadTabView.ContentTemplateProperty, Value = contentTemplate });
			tabViewStyle.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadTabView.ContentStyleProperty, Value = contentStyle });
			this.Add("RadTabViewStyle", tabViewStyle);

			var implicitTabViewStyle = new Style(typeof(global::Telerik.Maui.Controls.RadTabView)) { BasedOn = tabViewStyle };
			this.Add(implicitTabViewStyle);
		}

		private static DynamicResource Dynamic(string key)
		{
			return new DynamicResource(key);
		}

		private static Setter PlatformSetter(BindableProperty property, object defaultValue, object android = null, object iOS = null, object winUI = null, object macCatalyst = null)
		{
			object value = defaultValue;
			var platform = DeviceInfo.Current.Platform;
			// The current platform's non-null override wins, otherwise the default stays; e.g.
			// WinUI border thickness "1, 1, 1, 0" replaces "1".
			if (platform == DevicePlatform.Android && android != null)
				value = android;
			else if (platform == DevicePlatform.iOS && iOS != null)
				value = iOS;
			else if (platform == DevicePlatform.WinUI && winUI != null)
				value = winUI;
			else if (platform == DevicePlatform.MacCatalyst && macCatalyst != null)
				value = macCatalyst;

			// Converts strings to the property's type, so "0, 0, 0, 1" becomes a Thickness; other
			// values pass unchanged.
			if (value is string text && property.ReturnType != typeof(string))
				value = TypeDescriptor.GetConverter(property.ReturnType).ConvertFromInvariantString(text);

			return new Setter { Property = property, Value = value };
		}

		private static VisualState State(string name, params Setter[] setters)
		{
			var state = new VisualState { Name = name };
			foreach (var setter in setters)
				state.Setters.Add(setter);
			return state;
		}

		private static VisualStateGroupList CommonStates(VisualState selected, VisualState disabled)
		{
			var group = new VisualStateGroup { Name = "CommonStates" };
			group.States.Add(new VisualState { Name = "Normal" });
			group.States.Add(selected);
			group.States.Add(disabled);
			var groups = new VisualStateGroupList();
			groups.Add(group);
			return groups;
		}

		private static Trigger HeaderPositionTrigger(string position, string headerStyleKey, string headerItemStyleKey)
		{
			var trigger = new Trigger(typeof(global::Telerik.Maui.Controls.RadTabView))
			{
				Property = global::Telerik.Maui.Controls.RadTabView.HeaderPositionProperty,
				Value = position
			};
			// Referencing styles by key makes them resolve from the dictionary when the trigger
			// applies.
			trigger.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadTabView.HeaderStyleProperty, Value = Dynamic(headerStyleKey) });
			trigger.Setters.Add(new Setter { Property = global::Telerik.Maui.Controls.RadTabView.HeaderItemStyleProperty, Value = Dynamic(headerItemStyleKey) });
			return trigger;
		}
	}
}
