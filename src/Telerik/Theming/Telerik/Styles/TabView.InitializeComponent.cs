/*
 * Builds the TabView theme's resource dictionary in code: two header control templates, base
 * styles for the header, header items and content, side-specific variants of each, and a
 * RadTabView style that ties them together. Order matters, because derived styles and the
 * RadTabView setters read earlier entries through this[...], so those entries must already exist.
 * Per-position triggers swap in the variants by key through dynamic resources. A final keyless
 * style based on RadTabViewStyle is added as the implicit style for RadTabView.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Colors = Microsoft.Maui.Graphics.Colors;
using TelerikControls = Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles
{
    public partial class TabView : ResourceDictionary
    {
        /// <summary>
        /// Entries are added in dependency order: templates and base styles first, then variants,
        /// then the RadTabView style that reads them. The default setters cover a top header, with
        /// content styled by TabViewContentAtBottomStyle. Each trigger pairs a header side with
        /// content on the opposite side; for example, Bottom selects TabViewContentAtTopStyle,
        /// whose border omits the bottom edge where it meets the header.
        /// </summary>
        private void InitializeComponent()
        {
            var headerTemplate = new ControlTemplate();
            var headerTemplateLoader = new HeaderControlTemplate();
            headerTemplateLoader.parentValues = new object[] { headerTemplate, this };
            headerTemplateLoader.root = this;
            headerTemplate.LoadTemplate = headerTemplateLoader.LoadDataTemplate;
            Add("TabViewHeaderControlTemplate", headerTemplate);

            var headerStyle = new Style(typeof(TelerikControls.TabViewHeader));
            headerStyle.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BackgroundColorProperty, Colors.Transparent));
            headerStyle.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderColorProperty, DynamicValue("RadBorderColor")));
            headerStyle.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderThicknessProperty, new Thickness(0, 0, 0, 1)));
            headerStyle.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.CornerRadiusProperty, new Thickness(0)));
            headerStyle.Setters.Add(CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.Fill));
            headerStyle.Setters.Add(CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Fill));
            Add("TabViewHeaderStyle", headerStyle);

            Add("TabViewBottomHeaderStyle", CreateDerivedHeaderStyle(new Thickness(0, 1, 0, 0)));
            Add("TabViewLeftHeaderStyle", CreateDerivedHeaderStyle(new Thickness(0, 0, 1, 0)));
            Add("TabViewRightHeaderStyle", CreateDerivedHeaderStyle(new Thickness(1, 0, 0, 0)));

            var headerItemTemplate = new ControlTemplate();
            var headerItemTemplateLoader = new HeaderItemControlTemplate();
            headerItemTemplateLoader.parentValues = new object[] { headerItemTemplate, this };
            headerItemTemplateLoader.root = this;
            headerItemTemplate.LoadTemplate = headerItemTemplateLoader.LoadDataTemplate;
            Add("TabViewHeaderItemControlTemplate", headerItemTemplate);

            var headerItemStyle = new Style(typeof(TelerikControls.TabViewHeaderItem));
            headerItemStyle.Setters.Add(CreateSetter(TelerikControls.TabViewHeaderItem.TextColorProperty, DynamicValue("RadOnAppSurfaceColor")));
            headerItemStyle.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BackgroundColorProperty, Colors.Transparent));
            headerItemStyle.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderColorProperty, Colors.Transparent));
            headerItemStyle.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderThicknessProperty, new Thickness(0)));
            headerItemStyle.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.CornerRadiusProperty, new Thickness(2, 2, 0, 0)));
            headerItemStyle.Setters.Add(CreateSetter(VisualStateManager.VisualStateGroupsProperty, CreateHeaderItemStates(new Thickness(1, 1, 1, 0))));
            Add("TabViewHeaderItemStyle", headerItemStyle);

            Add("TabViewBottomHeaderItemStyle", CreateDerivedHeaderItemStyle(new Thickness(0, 0, 2, 2), new Thickness(1, 0, 1, 1)));
            Add("TabViewLeftHeaderItemStyle", CreateDerivedHeaderItemStyle(new Thickness(2, 0, 0, 2), new Thickness(1, 1, 0, 1)));
            Add("TabViewRightHeaderItemStyle", CreateDerivedHeaderItemStyle(new Thickness(0, 2, 2, 0), new Thickness(0, 1, 1, 1)));

            Add("TabViewContentAtBottomStyle", CreateContentStyle(new Thickness(1, 0, 1, 1), new Thickness(0, 0, 2, 2)));
            Add("TabViewContentAtTopStyle", CreateContentStyle(new Thickness(1, 1, 1, 0), new Thickness(0, 2, 0, 0)));
            Add("TabViewContentAtRightStyle", CreateContentStyle(new Thickness(0, 1, 1, 1), new Thickness(0, 2, 2, 0)));
            Add("TabViewContentAtLeftStyle", CreateContentStyle(new Thickness(1, 1, 0, 1), new Thickness(2, 0, 0, 2)));

            var tabViewStyle = new Style(typeof(TelerikControls.RadTabView));
            tabViewStyle.Triggers.Add(CreatePositionTrigger("Bottom", "TabViewBottomHeaderStyle", "TabViewBottomHeaderItemStyle", "TabViewContentAtTopStyle"));
            tabViewStyle.Triggers.Add(CreatePositionTrigger("Left", "TabViewLeftHeaderStyle", "TabViewLeftHeaderItemStyle", "TabViewContentAtRightStyle"));
            tabViewStyle.Triggers.Add(CreatePositionTrigger("Right", "TabViewRightHeaderStyle", "TabViewRightHeaderItemStyle", "TabViewContentAtLeftStyle"));
            tabViewStyle.Setters.Add(CreateSetter(TelerikControls.RadTabView.HeaderStyleProperty, this["TabViewHeaderStyle"]));
            tabViewStyle.Setters.Add(CreateSetter(TelerikControls.RadTabView.HeaderTemplateProperty, this["TabViewHeaderControlTemplate"]));
            tabViewStyle.Setters.Add(CreateSetter(TelerikControls.RadTabView.HeaderItemStyleProperty, this["TabViewHeaderItemStyle"]));
            tabViewStyle.Setters.Add(CreateSetter(TelerikControls.RadTabView.HeaderItemTemplateProperty, this["TabViewHeaderItemControlTemplate"]));
            tabViewStyle.Setters.Add(CreateSetter(TelerikControls.RadTabView.ContentStyleProperty, this["TabViewContentAtBottomStyle"]));
            tabViewStyle.Setters.Add(CreateSetter(TelerikControls.RadTabView.IsHeaderOverlaidProperty, false));
            Add("RadTabViewStyle", tabViewStyle);

            var implicitTabViewStyle = new Style(typeof(TelerikControls.RadTabView));
            implicitTabViewStyle.BasedOn = (Style)this["RadTabViewStyle"];
            Add(implicitTabViewStyle);
        }

        /// <summary>
        /// Inherits everything from TabViewHeaderStyle and overrides only the border thickness. For
        /// Bottom, (0,1,0,0) puts the single line on the top edge, facing the content.
        /// TabViewHeaderStyle must already be in the dictionary.
        /// </summary>
        private Style CreateDerivedHeaderStyle(Thickness borderThickness)
        {
            var style = new Style(typeof(TelerikControls.TabViewHeader));
            style.BasedOn = (Style)this["TabViewHeaderStyle"];
            style.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderThicknessProperty, borderThickness));
            return style;
        }

        /// <summary>
        /// Both the corner radius and the visual states are re-set, so the rounded corners and the
        /// selected border sit on the side away from the content.
        /// </summary>
        private Style CreateDerivedHeaderItemStyle(Thickness cornerRadius, Thickness selectedBorderThickness)
        {
            var style = new Style(typeof(TelerikControls.TabViewHeaderItem));
            style.BasedOn = (Style)this["TabViewHeaderItemStyle"];
            style.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.CornerRadiusProperty, cornerRadius));
            // A VisualStateGroups setter replaces the base style's groups as a whole, so a full
            // set is rebuilt here with this side's selected thickness.
            style.Setters.Add(CreateSetter(VisualStateManager.VisualStateGroupsProperty, CreateHeaderItemStates(selectedBorderThickness)));
            return style;
        }

        /// <summary>
        /// Builds a new group list on each call, so each style gets its own Selected border
        /// thickness. Only Selected sets BorderThickness, so the other states fall back to the
        /// style's value.
        /// </summary>
        private static VisualStateGroupList CreateHeaderItemStates(Thickness selectedBorderThickness)
        {
            var commonStates = new VisualStateGroup { Name = "CommonStates" };

            var normal = new VisualState { Name = "Normal" };
            normal.Setters.Add(CreateSetter(TelerikControls.TabViewHeaderItem.TextColorProperty, DynamicValue("RadOnAppSurfaceColor")));
            normal.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BackgroundColorProperty, Colors.Transparent));
            normal.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderColorProperty, Colors.Transparent));
            commonStates.States.Add(normal);

            var selected = new VisualState { Name = "Selected" };
            selected.Setters.Add(CreateSetter(TelerikControls.TabViewHeaderItem.TextColorProperty, DynamicValue("RadPrimaryColor")));
            selected.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BackgroundColorProperty, DynamicValue("RadAppSurfaceColor")));
            selected.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderColorProperty, DynamicValue("RadBorderColor")));
            selected.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderThicknessProperty, selectedBorderThickness));
            commonStates.States.Add(selected);

            var disabled = new VisualState { Name = "Disabled" };
            disabled.Setters.Add(CreateSetter(TelerikControls.TabViewHeaderItem.TextColorProperty, DynamicValue("RadOnAppSurfaceColor")));
            disabled.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BackgroundColorProperty, Colors.Transparent));
            disabled.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderColorProperty, Colors.Transparent));
            // Disabled items keep the normal colors but are dimmed to 60% opacity.
            disabled.Setters.Add(CreateSetter(VisualElement.OpacityProperty, 0.6));
            commonStates.States.Add(disabled);

            var groups = new VisualStateGroupList();
            groups.Add(commonStates);
            return groups;
        }

        /// <summary>
        /// Content styles differ only in which edges have a border and which corners are rounded.
        /// </summary>
        private static Style CreateContentStyle(Thickness borderThickness, Thickness cornerRadius)
        {
            var style = new Style(typeof(TelerikControls.TabViewContent));
            style.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BackgroundColorProperty, DynamicValue("RadAppSurfaceColor")));
            style.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderColorProperty, DynamicValue("RadBorderColor")));
            style.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.BorderThicknessProperty, borderThickness));
            style.Setters.Add(CreateSetter(TelerikControls.TabViewContentBase.CornerRadiusProperty, cornerRadius));
            return style;
        }

        /// <summary>
        /// When HeaderPosition equals headerPosition, the three setters replace the header,
        /// header-item and content styles with the keyed variants. A top header matches no trigger
        /// and keeps the base setters.
        /// </summary>
        private static Trigger CreatePositionTrigger(string headerPosition, string headerStyleKey, string headerItemStyleKey, string contentStyleKey)
        {
            var trigger = new Trigger(typeof(TelerikControls.RadTabView));
            trigger.Property = TelerikControls.RadTabView.HeaderPositionProperty;
            trigger.Value = headerPosition;
            trigger.Setters.Add(CreateSetter(TelerikControls.RadTabView.HeaderStyleProperty, DynamicValue(headerStyleKey)));
            trigger.Setters.Add(CreateSetter(TelerikControls.RadTabView.HeaderItemStyleProperty, DynamicValue(headerItemStyleKey)));
            trigger.Setters.Add(CreateSetter(TelerikControls.RadTabView.ContentStyleProperty, DynamicValue(contentStyleKey)));
            return trigger;
        }

        private static Setter CreateSetter(BindableProperty property, object value)
        {
            return new Setter { Property = property, Value = value };
        }

        /// <summary>
        /// Wraps a resource key, so the setter resolves the value by key when it is applied,
        /// instead of holding a fixed value.
        /// </summary>
        private static Microsoft.Maui.Controls.Internals.DynamicResource DynamicValue(string key)
        {
            return new Microsoft.Maui.Controls.Internals.DynamicResource(key);
        }
    }
}
