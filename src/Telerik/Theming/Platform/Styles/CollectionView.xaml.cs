/*
 * Builds the theme's resource dictionary for the collection view: its templates, visual state
 * lists and styles, ending with an implicit style that applies the keyed collection view style to
 * every RadCollectionView in scope. Later entries fetch earlier ones with this[key], so the order
 * of the Add calls matters.
 */
namespace Telerik.Theming.Platform.Styles;

[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\CollectionView.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class CollectionView : global::Microsoft.Maui.Controls.ResourceDictionary {
    
    /// <summary>
    /// Each this[key] lookup reads an entry added above it, so moving an Add below its lookup would
    /// break the lookup.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    private void InitializeComponent() {
        Add("InvertedBooleanConverter", new global::Telerik.Maui.Controls.InvertedBooleanConverter());

        var itemControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate();
        itemControlTemplate.LoadTemplate = new ItemControlTemplateLoader { root = this, parentValues = new object[] { itemControlTemplate, this } }.LoadDataTemplate;
        Add("RadCollectionViewItemControlTemplate_WinUI", itemControlTemplate);

        var groupItemControlTemplate = new global::Microsoft.Maui.Controls.ControlTemplate();
        groupItemControlTemplate.LoadTemplate = new GroupItemControlTemplateLoader { root = this, parentValues = new object[] { groupItemControlTemplate, this } }.LoadDataTemplate;
        Add("RadCollectionViewGroupItemControlTemplate", groupItemControlTemplate);

        var itemTemplate = new global::Microsoft.Maui.Controls.DataTemplate();
        itemTemplate.LoadTemplate = new ItemTemplateLoader { root = this, parentValues = new object[] { itemTemplate, this } }.LoadDataTemplate;
        Add("RadCollectionViewItemTemplate", itemTemplate);

        var groupHeaderTemplate = new global::Microsoft.Maui.Controls.DataTemplate();
        groupHeaderTemplate.LoadTemplate = new GroupHeaderTemplateLoader { root = this, parentValues = new object[] { groupHeaderTemplate, this } }.LoadDataTemplate;
        Add("RadCollectionViewGroupHeaderTemplate", groupHeaderTemplate);

        var dropIndicatorTemplate = new global::Microsoft.Maui.Controls.DataTemplate();
        dropIndicatorTemplate.LoadTemplate = new DropIndicatorTemplateLoader { root = this, parentValues = new object[] { dropIndicatorTemplate, this } }.LoadDataTemplate;
        Add("RadCollectionViewDropIndicatorTemplate", dropIndicatorTemplate);

        var manualLoadOnDemandTemplate = new global::Microsoft.Maui.Controls.DataTemplate();
        manualLoadOnDemandTemplate.LoadTemplate = new ManualLoadOnDemandTemplateLoader { root = this, parentValues = new object[] { manualLoadOnDemandTemplate, this } }.LoadDataTemplate;
        Add("RadCollectionViewManualLoadOnDemandTemplate", manualLoadOnDemandTemplate);

        var automaticLoadOnDemandTemplate = new global::Microsoft.Maui.Controls.DataTemplate();
        automaticLoadOnDemandTemplate.LoadTemplate = new AutomaticLoadOnDemandTemplateLoader { root = this, parentValues = new object[] { automaticLoadOnDemandTemplate, this } }.LoadDataTemplate;
        Add("RadCollectionViewAutomaticLoadOnDemandTemplate", automaticLoadOnDemandTemplate);

        var itemVisualStates = new global::Microsoft.Maui.Controls.VisualStateGroupList();
        itemVisualStates.Add(Group("CommonStates",
            State("Normal"),
            State("MouseOver"),
            State("Selected",
                DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadCollectionViewItemSelectedBackgroundColor")),
            State("Disabled")));
        itemVisualStates.Add(Group("OrientationStates",
            State("Vertical"),
            State("Horizontal",
                new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness(0d, 0d, 1d, 0d) })));
        Add("CollectionViewItemVisualStates", itemVisualStates);

        var desktopItemVisualStates = new global::Microsoft.Maui.Controls.VisualStateGroupList();
        desktopItemVisualStates.Add(Group("CommonStates",
            State("Normal"),
            State("MouseOver",
                DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadCollectionViewItemPointerOverBackgroundColor")),
            State("Selected",
                DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadCollectionViewItemSelectedBackgroundColor")),
            State("Focused",
                DynamicSetter(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadCollectionViewItemCurrentBorderColor"),
                PlatformSetter(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { MacCatalyst = "1" })),
            State("FocusedSelected",
                DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadCollectionViewItemSelectedBackgroundColor"),
                DynamicSetter(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadCollectionViewItemCurrentBorderColor"),
                PlatformSetter(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { MacCatalyst = "1" })),
            State("FocusedMouseOver",
                DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadCollectionViewItemPointerOverBackgroundColor"),
                DynamicSetter(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadCollectionViewItemCurrentBorderColor"),
                PlatformSetter(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { MacCatalyst = "1" })),
            State("Disabled")));
        desktopItemVisualStates.Add(Group("OrientationStates",
            State("Vertical"),
            State("Horizontal",
                PlatformSetter(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Android = "0, 0, 1, 0", iOS = "0, 0, 1, 0", MacCatalyst = "0, 0, 1, 0" }))));
        Add("CollectionViewItemVisualStates_Desktop", desktopItemVisualStates);

        var itemStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadCollectionViewItemView));
        itemStyle.Setters.Add(PlatformSetter(global::Microsoft.Maui.Controls.TemplatedView.ControlTemplateProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Default = null, WinUI = this["RadCollectionViewItemControlTemplate_WinUI"] }));
        itemStyle.Setters.Add(PlatformSetter(global::Microsoft.Maui.Controls.VisualElement.MinimumHeightRequestProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Android = "48", iOS = "44", MacCatalyst = "23", WinUI = "40" }));
        itemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Value = global::Microsoft.Maui.Graphics.Colors.Transparent });
        itemStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadCollectionViewItemBorderColor"));
        itemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Default = "0, 0, 0, 1", WinUI = "2" }));
        itemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Default = "0", WinUI = "4" }));
        itemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.Element.AutomationIdProperty, Value = "RadCollectionViewItemView" });
        itemStyle.Setters.Add(PlatformSetter(global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension
            {
                Default = this["CollectionViewItemVisualStates"],
                MacCatalyst = this["CollectionViewItemVisualStates_Desktop"],
                WinUI = this["CollectionViewItemVisualStates_Desktop"],
            }));
        Add("RadCollectionViewItemStyle", itemStyle);

        var expandCollapseIndicatorStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Microsoft.Maui.Controls.Label));
        expandCollapseIndicatorStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.Label.FontFamilyProperty, Value = global::Telerik.Maui.TelerikFont.Name });
        expandCollapseIndicatorStyle.Setters.Add(PlatformSetter(global::Microsoft.Maui.Controls.Label.FontSizeProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Default = "12", WinUI = "16" }));
        expandCollapseIndicatorStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.Label.TextColorProperty, "RadOnAppSurfaceColor"));
        expandCollapseIndicatorStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.Label.TextProperty, Value = global::Telerik.Maui.TelerikFont.IconDownArrow });
        expandCollapseIndicatorStyle.Setters.Add(PlatformSetter(global::Microsoft.Maui.Controls.Label.PaddingProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Android = "18, 0", iOS = "16, 0", MacCatalyst = "6, 0", WinUI = "12, 0" }));
        expandCollapseIndicatorStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.Label.HorizontalTextAlignmentProperty, Value = global::Microsoft.Maui.TextAlignment.Center });
        expandCollapseIndicatorStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.Label.VerticalTextAlignmentProperty, Value = global::Microsoft.Maui.TextAlignment.Center });
        var indicatorVisualStates = new global::Microsoft.Maui.Controls.VisualStateGroupList();
        indicatorVisualStates.Add(Group("CommonStates",
            State("Normal"),
            State("Disabled",
                DynamicSetter(global::Microsoft.Maui.Controls.Label.TextColorProperty, "LabelDisabledTextColor"))));
        expandCollapseIndicatorStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = indicatorVisualStates });
        Add("RadCollectionViewGroupItemExpandCollapseIndicatorStyle", expandCollapseIndicatorStyle);

        var groupItemStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadCollectionViewGroupView));
        groupItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.TemplatedView.ControlTemplateProperty, Value = this["RadCollectionViewGroupItemControlTemplate"] });
        groupItemStyle.Setters.Add(PlatformSetter(global::Microsoft.Maui.Controls.VisualElement.MinimumHeightRequestProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Android = "48", iOS = "44", MacCatalyst = "24", WinUI = "40" }));
        groupItemStyle.Setters.Add(DynamicSetter(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadCollectionViewGroupHeaderBackgroundColor"));
        groupItemStyle.Setters.Add(DynamicSetter(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadCollectionViewGroupHeaderBorderColor"));
        groupItemStyle.Setters.Add(PlatformSetter(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Default = "0, 0, 0, 1", WinUI = "0, 1" }));
        groupItemStyle.Setters.Add(PlatformSetter(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty,
            new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Default = "0, 0, 16, 0", MacCatalyst = "0, 0, 6, 0", WinUI = "0, 0, 11, 0" }));
        groupItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadCollectionViewGroupView.ExpandCollapseIndicatorStyleProperty, Value = this["RadCollectionViewGroupItemExpandCollapseIndicatorStyle"] });
        groupItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.Element.AutomationIdProperty, Value = "RadCollectionViewGroupView" });
        var groupVisualStates = new global::Microsoft.Maui.Controls.VisualStateGroupList();
        groupVisualStates.Add(Group("CommonStates",
            State("Normal"),
            State("Disabled")));
        groupVisualStates.Add(Group("OrientationStates",
            State("Vertical"),
            State("Horizontal",
                PlatformSetter(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, new global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension { Default = "0, 0, 1, 0", WinUI = "1, 0" }))));
        groupItemStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = groupVisualStates });
        Add("RadCollectionViewGroupItemStyle", groupItemStyle);

        var collectionViewStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadCollectionView));
        collectionViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadCollectionView.ItemTemplateProperty, Value = this["RadCollectionViewItemTemplate"] });
        collectionViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadCollectionView.ItemViewStyleProperty, Value = this["RadCollectionViewItemStyle"] });
        collectionViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadCollectionView.GroupHeaderTemplateProperty, Value = this["RadCollectionViewGroupHeaderTemplate"] });
        collectionViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadCollectionView.GroupViewStyleProperty, Value = this["RadCollectionViewGroupItemStyle"] });
        collectionViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadCollectionView.DropIndicatorTemplateProperty, Value = this["RadCollectionViewDropIndicatorTemplate"] });
        collectionViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadCollectionView.ManualLoadOnDemandTemplateProperty, Value = this["RadCollectionViewManualLoadOnDemandTemplate"] });
        collectionViewStyle.Setters.Add(new global::Microsoft.Maui.Controls.Setter { Property = global::Telerik.Maui.Controls.RadCollectionView.AutomaticLoadOnDemandTemplateProperty, Value = this["RadCollectionViewAutomaticLoadOnDemandTemplate"] });
        Add("RadCollectionViewStyle", collectionViewStyle);

        var implicitStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Telerik.Maui.Controls.RadCollectionView));
        implicitStyle.BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadCollectionViewStyle"];
        Add(implicitStyle);
    }

    private static global::Microsoft.Maui.Controls.VisualStateGroup Group(string name, params global::Microsoft.Maui.Controls.VisualState[] states) {
        var group = new global::Microsoft.Maui.Controls.VisualStateGroup { Name = name };
        foreach (var state in states)
            group.States.Add(state);
        return group;
    }

    private static global::Microsoft.Maui.Controls.VisualState State(string name, params global::Microsoft.Maui.Controls.Setter[] setters) {
        var state = new global::Microsoft.Maui.Controls.VisualState { Name = name };
        foreach (var setter in setters)
            state.Setters.Add(setter);
        return state;
    }

    /// <summary>
    /// The value holds only the key, so the colour is resolved from the element's resources and
    /// follows later changes to that key.
    /// </summary>
    private static global::Microsoft.Maui.Controls.Setter DynamicSetter(global::Microsoft.Maui.Controls.BindableProperty property, string key) {
        return new global::Microsoft.Maui.Controls.Setter { Property = property, Value = new global::Microsoft.Maui.Controls.Internals.DynamicResource(key) };
    }

    /// <summary>
    /// The provider names this setter's Value property as the target, so the extension can read
    /// setter.Property and convert the platform's string to that property's type.
    /// </summary>
    private static global::Microsoft.Maui.Controls.Setter PlatformSetter(global::Microsoft.Maui.Controls.BindableProperty property, global::Microsoft.Maui.Controls.Xaml.OnPlatformExtension onPlatform) {
        var setter = new global::Microsoft.Maui.Controls.Setter { Property = property };
        var serviceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
        serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget),
            new global::Microsoft.Maui.Controls.Xaml.Internals.ValueTargetProvider(setter, global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::Microsoft.Maui.Controls.Setter), "Value")));
        // Property must be set first, which happens when the setter is created; for example, item
        // BorderThickness yields "2" on WinUI and "0, 0, 0, 1" elsewhere.
        setter.Value = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)onPlatform).ProvideValue(serviceProvider);
        return setter;
    }
}
