namespace MIRIVEL.MIRIVEL_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2503")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            XamlUserType xamlUserType = null;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type userType = _typeTable[typeIndex];
            switch(typeIndex)
            {
            case 0:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Application"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_0_MauiWinUIApplication);
                xamlUserType.AddMemberName("LaunchActivatedEventArgs");
                xamlUserType.AddMemberName("Services");
                xamlUserType.AddMemberName("Application");
                xamlType = xamlUserType;
                break;

            case 1:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 2:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 3:
                xamlUserType = new XamlUserType(this, typeName, userType, null);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_3_IServiceProvider);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 4:
                xamlUserType = new XamlUserType(this, typeName, userType, null);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_4_IApplication);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 5:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Maui.Platform.RootNavigationView"));
                xamlUserType.Activator = new Activator(Activate_5_ShellView);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_5_ShellView);
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 6:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Maui.Platform.MauiNavigationView"));
                xamlUserType.Activator = new Activator(Activate_6_RootNavigationView);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_6_RootNavigationView);
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 7:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                xamlUserType.Activator = new Activator(Activate_7_MauiNavigationView);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_7_MauiNavigationView);
                xamlUserType.AddMemberName("NavigationViewBackButtonMargin");
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 8:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                xamlUserType.Activator = new Activator(Activate_8_NavigationView);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_8_NavigationView);
                xamlUserType.AddMemberName("AlwaysShowHeader");
                xamlUserType.AddMemberName("AutoSuggestBox");
                xamlUserType.AddMemberName("CompactModeThresholdWidth");
                xamlUserType.AddMemberName("CompactPaneLength");
                xamlUserType.AddMemberName("ContentOverlay");
                xamlUserType.AddMemberName("DisplayMode");
                xamlUserType.AddMemberName("ExpandedModeThresholdWidth");
                xamlUserType.AddMemberName("FooterMenuItems");
                xamlUserType.AddMemberName("FooterMenuItemsSource");
                xamlUserType.AddMemberName("Header");
                xamlUserType.AddMemberName("HeaderTemplate");
                xamlUserType.AddMemberName("IsBackButtonVisible");
                xamlUserType.AddMemberName("IsBackEnabled");
                xamlUserType.AddMemberName("IsPaneOpen");
                xamlUserType.AddMemberName("IsPaneToggleButtonVisible");
                xamlUserType.AddMemberName("IsPaneVisible");
                xamlUserType.AddMemberName("IsSettingsVisible");
                xamlUserType.AddMemberName("IsTitleBarAutoPaddingEnabled");
                xamlUserType.AddMemberName("MenuItemContainerStyle");
                xamlUserType.AddMemberName("MenuItemContainerStyleSelector");
                xamlUserType.AddMemberName("MenuItemTemplate");
                xamlUserType.AddMemberName("MenuItemTemplateSelector");
                xamlUserType.AddMemberName("MenuItems");
                xamlUserType.AddMemberName("MenuItemsSource");
                xamlUserType.AddMemberName("OpenPaneLength");
                xamlUserType.AddMemberName("OverflowLabelMode");
                xamlUserType.AddMemberName("PaneCustomContent");
                xamlUserType.AddMemberName("PaneDisplayMode");
                xamlUserType.AddMemberName("PaneFooter");
                xamlUserType.AddMemberName("PaneHeader");
                xamlUserType.AddMemberName("PaneTitle");
                xamlUserType.AddMemberName("PaneToggleButtonStyle");
                xamlUserType.AddMemberName("SelectedItem");
                xamlUserType.AddMemberName("SelectionFollowsFocus");
                xamlUserType.AddMemberName("SettingsItem");
                xamlUserType.AddMemberName("ShoulderNavigationEnabled");
                xamlUserType.AddMemberName("TemplateSettings");
                xamlType = xamlUserType;
                break;

            case 9:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 10:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_10_Thickness);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 11:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_11_ValueType);
                xamlType = xamlUserType;
                break;

            case 12:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 13:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 14:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 15:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 16:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 17:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_17_NavigationViewDisplayMode);
                xamlUserType.AddEnumValue("Minimal", Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
                xamlUserType.AddEnumValue("Compact", Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
                xamlUserType.AddEnumValue("Expanded", Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
                xamlType = xamlUserType;
                break;

            case 18:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_18_Enum);
                xamlType = xamlUserType;
                break;

            case 19:
                xamlUserType = new XamlUserType(this, typeName, userType, null);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_19_IList);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_19_IList);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 20:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 21:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_21_NavigationViewBackButtonVisible);
                xamlUserType.AddEnumValue("Collapsed", Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
                xamlUserType.AddEnumValue("Visible", Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
                xamlUserType.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
                xamlType = xamlUserType;
                break;

            case 22:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 23:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 24:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 25:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_25_NavigationViewOverflowLabelMode);
                xamlUserType.AddEnumValue("MoreLabel", Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
                xamlUserType.AddEnumValue("NoLabel", Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
                xamlType = xamlUserType;
                break;

            case 26:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_26_NavigationViewPaneDisplayMode);
                xamlUserType.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
                xamlUserType.AddEnumValue("Left", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
                xamlUserType.AddEnumValue("Top", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
                xamlUserType.AddEnumValue("LeftCompact", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
                xamlUserType.AddEnumValue("LeftMinimal", Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
                xamlType = xamlUserType;
                break;

            case 27:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 28:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_28_NavigationViewSelectionFollowsFocus);
                xamlUserType.AddEnumValue("Disabled", Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
                xamlUserType.AddEnumValue("Enabled", Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
                xamlType = xamlUserType;
                break;

            case 29:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_29_NavigationViewShoulderNavigationEnabled);
                xamlUserType.AddEnumValue("WhenSelectionFollowsFocus", Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
                xamlUserType.AddEnumValue("Always", Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
                xamlUserType.AddEnumValue("Never", Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
                xamlType = xamlUserType;
                break;

            case 30:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_30_NavigationViewTemplateSettings);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 31:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 32:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                xamlUserType.Activator = new Activator(Activate_32_TreeViewNode);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_32_TreeViewNode);
                xamlUserType.AddMemberName("Children");
                xamlUserType.AddMemberName("Content");
                xamlUserType.AddMemberName("Depth");
                xamlUserType.AddMemberName("HasChildren");
                xamlUserType.AddMemberName("HasUnrealizedChildren");
                xamlUserType.AddMemberName("IsExpanded");
                xamlUserType.AddMemberName("Parent");
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 33:
                xamlUserType = new XamlUserType(this, typeName, userType, null);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_33_IList);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_33_IList);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 34:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 35:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.ListView.Primitives.ListViewGroupHeader"));
                xamlUserType.Activator = new Activator(Activate_35_ExtendedGroupHeader);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_35_ExtendedGroupHeader);
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 36:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadContentControl"));
                xamlUserType.Activator = new Activator(Activate_36_ListViewGroupHeader);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_36_ListViewGroupHeader);
                xamlUserType.AddMemberName("IsExpanded");
                xamlUserType.AddMemberName("IsFrozen");
                xamlType = xamlUserType;
                break;

            case 37:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                xamlUserType.Activator = new Activator(Activate_37_RadContentControl);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_37_RadContentControl);
                xamlUserType.AddMemberName("CurrentVisualState");
                xamlUserType.AddMemberName("IsLoaded");
                xamlUserType.AddMemberName("IsTemplateApplied");
                xamlUserType.AddMemberName("IsFocused");
                xamlType = xamlUserType;
                break;

            case 38:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.RadListView"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_38_UWPListView);
                xamlUserType.AddMemberName("EnableNativeFocus");
                xamlUserType.AddMemberName("ListView");
                xamlUserType.AddMemberName("VerticalScrollBarVisibility");
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 39:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
                xamlUserType.Activator = new Activator(Activate_39_RadListView);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_39_RadListView);
                xamlUserType.AddMemberName("RealizedItemsBufferScale");
                xamlUserType.AddMemberName("EmptyContent");
                xamlUserType.AddMemberName("EmptyContentDisplayMode");
                xamlUserType.AddMemberName("ItemTemplate");
                xamlUserType.AddMemberName("ItemStyle");
                xamlUserType.AddMemberName("ItemStyleSelector");
                xamlUserType.AddMemberName("ItemTemplateSelector");
                xamlUserType.AddMemberName("Orientation");
                xamlUserType.AddMemberName("ListHeader");
                xamlUserType.AddMemberName("ListFooter");
                xamlUserType.AddMemberName("GroupHeaderTemplate");
                xamlUserType.AddMemberName("GroupHeaderTemplateSelector");
                xamlUserType.AddMemberName("GroupHeaderStyle");
                xamlUserType.AddMemberName("GroupHeaderStyleSelector");
                xamlUserType.AddMemberName("GroupHeaderDisplayMode");
                xamlUserType.AddMemberName("CommandService");
                xamlUserType.AddMemberName("IncrementalLoadingMode");
                xamlUserType.AddMemberName("IncrementalLoadingBufferItemsCount");
                xamlUserType.AddMemberName("DisabledStateOpacity");
                xamlUserType.AddMemberName("IsBusyIndicatorEnabled");
                xamlUserType.AddMemberName("ItemsSource");
                xamlUserType.AddMemberName("LayoutDefinition");
                xamlUserType.AddMemberName("SortDescriptors");
                xamlUserType.AddMemberName("GroupDescriptors");
                xamlUserType.AddMemberName("FilterDescriptors");
                xamlUserType.AddMemberName("AggregateDescriptors");
                xamlUserType.AddMemberName("Commands");
                xamlUserType.AddMemberName("ScrollOffset");
                xamlUserType.AddMemberName("CurrentItem");
                xamlUserType.AddMemberName("EnsureCurrentItemIntoView");
                xamlUserType.AddMemberName("IsSynchronizedWithCurrentItem");
                xamlUserType.AddMemberName("ItemRemovedAnimation");
                xamlUserType.AddMemberName("ItemAddedAnimation");
                xamlUserType.AddMemberName("ItemAnimationMode");
                xamlUserType.AddMemberName("ItemSwipeDirection");
                xamlUserType.AddMemberName("IsPullToRefreshEnabled");
                xamlUserType.AddMemberName("PullToRefreshScrollMode");
                xamlUserType.AddMemberName("IsPullToRefreshActive");
                xamlUserType.AddMemberName("IsItemReorderEnabled");
                xamlUserType.AddMemberName("ReorderMode");
                xamlUserType.AddMemberName("SelectedItems");
                xamlUserType.AddMemberName("SelectedItem");
                xamlUserType.AddMemberName("SelectionMode");
                xamlUserType.AddMemberName("ItemSwipeThreshold");
                xamlUserType.AddMemberName("ItemSwipeOffset");
                xamlUserType.AddMemberName("IsActionOnSwipeEnabled");
                xamlUserType.AddMemberName("SwipeActionContent");
                xamlType = xamlUserType;
                break;

            case 40:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_40_RadControl);
                xamlUserType.AddMemberName("CurrentVisualState");
                xamlType = xamlUserType;
                break;

            case 41:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 42:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Maui.Controls.Compatibility.DataControls.FormsListViewControlBase"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_42_RadListView);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 43:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Maui.Controls.RadView"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_43_FormsListViewControlBase);
                xamlType = xamlUserType;
                break;

            case 44:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Maui.Controls.View"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_44_RadView);
                xamlType = xamlUserType;
                break;

            case 45:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Maui.Controls.VisualElement"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_45_View);
                xamlType = xamlUserType;
                break;

            case 46:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Maui.Controls.NavigableElement"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_46_VisualElement);
                xamlType = xamlUserType;
                break;

            case 47:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Maui.Controls.StyleableElement"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_47_NavigableElement);
                xamlType = xamlUserType;
                break;

            case 48:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Maui.Controls.Element"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_48_StyleableElement);
                xamlType = xamlUserType;
                break;

            case 49:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Maui.Controls.BindableObject"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_49_Element);
                xamlType = xamlUserType;
                break;

            case 50:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_50_BindableObject);
                xamlType = xamlUserType;
                break;

            case 51:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 52:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_52_EmptyContentDisplayMode);
                xamlUserType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.None);
                xamlUserType.AddEnumValue("DataSourceNull", Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.DataSourceNull);
                xamlUserType.AddEnumValue("DataSourceEmpty", Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.DataSourceEmpty);
                xamlUserType.AddEnumValue("Always", Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.Always);
                xamlType = xamlUserType;
                break;

            case 53:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 54:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_54_ListViewGroupHeaderDisplayMode);
                xamlUserType.AddEnumValue("Frozen", Telerik.UI.Xaml.Controls.Data.ListViewGroupHeaderDisplayMode.Frozen);
                xamlUserType.AddEnumValue("Scrollable", Telerik.UI.Xaml.Controls.Data.ListViewGroupHeaderDisplayMode.Scrollable);
                xamlType = xamlUserType;
                break;

            case 55:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_55_CommandService);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 56:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_56_CommandServiceBase);
                xamlType = xamlUserType;
                break;

            case 57:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_57_ServiceBase);
                xamlType = xamlUserType;
                break;

            case 58:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_58_AttachableObject);
                xamlUserType.AddMemberName("Owner");
                xamlType = xamlUserType;
                break;

            case 59:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_59_RadDependencyObject);
                xamlType = xamlUserType;
                break;

            case 60:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_60_BatchLoadingMode);
                xamlUserType.AddEnumValue("Auto", Telerik.Core.Data.BatchLoadingMode.Auto);
                xamlUserType.AddEnumValue("Explicit", Telerik.Core.Data.BatchLoadingMode.Explicit);
                xamlType = xamlUserType;
                break;

            case 61:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Core.ViewModelBase"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_61_LayoutDefinitionBase);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 62:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_62_ViewModelBase);
                xamlType = xamlUserType;
                break;

            case 63:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_63_SortDescriptorCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_63_SortDescriptorCollection);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 64:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_64_DataDescriptorCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_64_DataDescriptorCollection);
                xamlType = xamlUserType;
                break;

            case 65:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
                xamlUserType.Activator = new Activator(Activate_65_BindableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_65_BindableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_65_BindableCollection);
                xamlType = xamlUserType;
                break;

            case 66:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.SortDescriptorBase>"));
                xamlUserType.Activator = new Activator(Activate_66_ObservableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_66_ObservableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_66_ObservableCollection);
                xamlType = xamlUserType;
                break;

            case 67:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.Activator = new Activator(Activate_67_Collection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_67_Collection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_67_Collection);
                xamlType = xamlUserType;
                break;

            case 68:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.OrderedDescriptor"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_68_SortDescriptorBase);
                xamlUserType.AddMemberName("Comparer");
                xamlType = xamlUserType;
                break;

            case 69:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_69_OrderedDescriptor);
                xamlUserType.AddMemberName("SortOrder");
                xamlType = xamlUserType;
                break;

            case 70:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Core.ViewModelBase"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_70_DataDescriptor);
                xamlType = xamlUserType;
                break;

            case 71:
                xamlUserType = new XamlUserType(this, typeName, userType, null);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_71_IComparer);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 72:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_72_SortOrder);
                xamlUserType.AddEnumValue("Ascending", Telerik.Data.Core.SortOrder.Ascending);
                xamlUserType.AddEnumValue("Descending", Telerik.Data.Core.SortOrder.Descending);
                xamlType = xamlUserType;
                break;

            case 73:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_73_GroupDescriptorCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_73_GroupDescriptorCollection);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 74:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_74_DataDescriptorCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_74_DataDescriptorCollection);
                xamlType = xamlUserType;
                break;

            case 75:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                xamlUserType.Activator = new Activator(Activate_75_BindableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_75_BindableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_75_BindableCollection);
                xamlType = xamlUserType;
                break;

            case 76:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.GroupDescriptorBase>"));
                xamlUserType.Activator = new Activator(Activate_76_ObservableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_76_ObservableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_76_ObservableCollection);
                xamlType = xamlUserType;
                break;

            case 77:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.Activator = new Activator(Activate_77_Collection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_77_Collection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_77_Collection);
                xamlType = xamlUserType;
                break;

            case 78:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.OrderedDescriptor"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_78_GroupDescriptorBase);
                xamlUserType.AddMemberName("DisplayContent");
                xamlType = xamlUserType;
                break;

            case 79:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_79_FilterDescriptorCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_79_FilterDescriptorCollection);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 80:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_80_DataDescriptorCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_80_DataDescriptorCollection);
                xamlType = xamlUserType;
                break;

            case 81:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                xamlUserType.Activator = new Activator(Activate_81_BindableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_81_BindableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_81_BindableCollection);
                xamlType = xamlUserType;
                break;

            case 82:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.FilterDescriptorBase>"));
                xamlUserType.Activator = new Activator(Activate_82_ObservableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_82_ObservableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_82_ObservableCollection);
                xamlType = xamlUserType;
                break;

            case 83:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.Activator = new Activator(Activate_83_Collection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_83_Collection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_83_Collection);
                xamlType = xamlUserType;
                break;

            case 84:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_84_FilterDescriptorBase);
                xamlType = xamlUserType;
                break;

            case 85:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_85_AggregateDescriptorCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_85_AggregateDescriptorCollection);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 86:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_86_DataDescriptorCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_86_DataDescriptorCollection);
                xamlType = xamlUserType;
                break;

            case 87:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                xamlUserType.Activator = new Activator(Activate_87_BindableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_87_BindableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_87_BindableCollection);
                xamlType = xamlUserType;
                break;

            case 88:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
                xamlUserType.Activator = new Activator(Activate_88_ObservableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_88_ObservableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_88_ObservableCollection);
                xamlType = xamlUserType;
                break;

            case 89:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.Activator = new Activator(Activate_89_Collection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_89_Collection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_89_Collection);
                xamlType = xamlUserType;
                break;

            case 90:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_90_AggregateDescriptorBase);
                xamlUserType.AddMemberName("Format");
                xamlType = xamlUserType;
                break;

            case 91:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection`2<Telerik.UI.Xaml.Controls.Data.RadListView, Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_91_CommandCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_91_CommandCollection);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 92:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_92_AttachableObjectCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_92_AttachableObjectCollection);
                xamlType = xamlUserType;
                break;

            case 93:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
                xamlUserType.Activator = new Activator(Activate_93_BindableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_93_BindableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_93_BindableCollection);
                xamlType = xamlUserType;
                break;

            case 94:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
                xamlUserType.Activator = new Activator(Activate_94_ObservableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_94_ObservableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_94_ObservableCollection);
                xamlType = xamlUserType;
                break;

            case 95:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.Activator = new Activator(Activate_95_Collection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_95_Collection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_95_Collection);
                xamlType = xamlUserType;
                break;

            case 96:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_96_ControlCommandBase);
                xamlType = xamlUserType;
                break;

            case 97:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_97_RadAnimation);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 98:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_98_ItemAnimationMode);
                xamlUserType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.None);
                xamlUserType.AddEnumValue("PlayOnNewSource", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnNewSource);
                xamlUserType.AddEnumValue("PlayOnAdd", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnAdd);
                xamlUserType.AddEnumValue("PlayOnRemove", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnRemove);
                xamlUserType.AddEnumValue("PlayOnSourceReset", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnSourceReset);
                xamlUserType.AddEnumValue("PlayAll", Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayAll);
                xamlType = xamlUserType;
                break;

            case 99:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_99_ListViewItemSwipeDirection);
                xamlUserType.AddEnumValue("Forward", Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.Forward);
                xamlUserType.AddEnumValue("Backwards", Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.Backwards);
                xamlUserType.AddEnumValue("All", Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.All);
                xamlType = xamlUserType;
                break;

            case 100:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_100_PullToRefreshScrollMode);
                xamlUserType.AddEnumValue("ContentAndIndicator", Telerik.UI.Xaml.Controls.Data.ListView.PullToRefreshScrollMode.ContentAndIndicator);
                xamlUserType.AddEnumValue("IndicatorOnly", Telerik.UI.Xaml.Controls.Data.ListView.PullToRefreshScrollMode.IndicatorOnly);
                xamlType = xamlUserType;
                break;

            case 101:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_101_ListViewReorderMode);
                xamlUserType.AddEnumValue("Default", Telerik.UI.Xaml.Controls.Data.ListViewReorderMode.Default);
                xamlUserType.AddEnumValue("Handle", Telerik.UI.Xaml.Controls.Data.ListViewReorderMode.Handle);
                xamlType = xamlUserType;
                break;

            case 102:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Object>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_102_BindableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_102_BindableCollection);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 103:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Object>"));
                xamlUserType.Activator = new Activator(Activate_103_ObservableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_103_ObservableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_103_ObservableCollection);
                xamlType = xamlUserType;
                break;

            case 104:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.Activator = new Activator(Activate_104_Collection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_104_Collection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_104_Collection);
                xamlType = xamlUserType;
                break;

            case 105:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_105_DataControlsSelectionMode);
                xamlUserType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.None);
                xamlUserType.AddEnumValue("Single", Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.Single);
                xamlUserType.AddEnumValue("Multiple", Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.Multiple);
                xamlUserType.AddEnumValue("Extended", Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.Extended);
                xamlType = xamlUserType;
                break;

            case 106:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                xamlUserType.Activator = new Activator(Activate_106_BusyIndicatorAnimationAdapter);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_106_BusyIndicatorAnimationAdapter);
                xamlUserType.AddMemberName("Animation");
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 107:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 108:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 109:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
                xamlUserType.Activator = new Activator(Activate_109_RadRadialMenu);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_109_RadRadialMenu);
                xamlUserType.SetContentPropertyName("Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu.Items");
                xamlUserType.AddMemberName("Items");
                xamlUserType.AddMemberName("ShowToolTip");
                xamlUserType.AddMemberName("IsOpen");
                xamlUserType.AddMemberName("StartAngle");
                xamlUserType.AddMemberName("InnerNavigationRadiusFactor");
                xamlUserType.AddMemberName("InnerRadiusFactor");
                xamlUserType.AddMemberName("OuterRadiusFactor");
                xamlUserType.AddMemberName("ContentMenuBackgroundStyle");
                xamlUserType.AddMemberName("NavigationMenuBackgroundStyle");
                xamlUserType.AddMemberName("CommandService");
                xamlUserType.AddMemberName("Commands");
                xamlUserType.AddMemberName("TargetElement");
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 110:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_110_BindableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_110_BindableCollection);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 111:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem>"));
                xamlUserType.Activator = new Activator(Activate_111_ObservableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_111_ObservableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_111_ObservableCollection);
                xamlType = xamlUserType;
                break;

            case 112:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.Activator = new Activator(Activate_112_Collection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_112_Collection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_112_Collection);
                xamlType = xamlUserType;
                break;

            case 113:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                xamlUserType.Activator = new Activator(Activate_113_RadialMenuItem);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_113_RadialMenuItem);
                xamlUserType.SetContentPropertyName("Telerik.UI.Xaml.Controls.Navigation.RadialMenuItem.ChildItems");
                xamlUserType.AddMemberName("ChildItems");
                xamlUserType.AddMemberName("ToolTipContent");
                xamlUserType.AddMemberName("CommandParameter");
                xamlUserType.AddMemberName("IsEnabled");
                xamlUserType.AddMemberName("Command");
                xamlUserType.AddMemberName("ParentItem");
                xamlUserType.AddMemberName("IsSelected");
                xamlUserType.AddMemberName("GroupName");
                xamlUserType.AddMemberName("Selectable");
                xamlUserType.AddMemberName("Deselectable");
                xamlUserType.AddMemberName("Header");
                xamlUserType.AddMemberName("IconContent");
                xamlUserType.AddMemberName("ContentSectorBackground");
                xamlType = xamlUserType;
                break;

            case 114:
                xamlUserType = new XamlUserType(this, typeName, userType, null);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_114_ICommand);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 115:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 116:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_116_CommandService);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 117:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_117_CommandServiceBase);
                xamlType = xamlUserType;
                break;

            case 118:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_118_ServiceBase);
                xamlType = xamlUserType;
                break;

            case 119:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_119_AttachableObject);
                xamlUserType.AddMemberName("Owner");
                xamlType = xamlUserType;
                break;

            case 120:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection`2<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu, Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_120_CommandCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_120_CommandCollection);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 121:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.Core.BindableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_121_AttachableObjectCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_121_AttachableObjectCollection);
                xamlType = xamlUserType;
                break;

            case 122:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>"));
                xamlUserType.Activator = new Activator(Activate_122_BindableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_122_BindableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_122_BindableCollection);
                xamlType = xamlUserType;
                break;

            case 123:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>>"));
                xamlUserType.Activator = new Activator(Activate_123_ObservableCollection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_123_ObservableCollection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_123_ObservableCollection);
                xamlType = xamlUserType;
                break;

            case 124:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.Activator = new Activator(Activate_124_Collection);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_124_Collection);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_124_Collection);
                xamlType = xamlUserType;
                break;

            case 125:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Navigation.RadRadialMenu>"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_125_ControlCommandBase);
                xamlType = xamlUserType;
                break;

            case 126:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Microsoft.UI.Xaml.FrameworkElement>"));
                xamlUserType.Activator = new Activator(Activate_126_RadialMenuTriggerBehavior);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_126_RadialMenuTriggerBehavior);
                xamlUserType.AddMemberName("AttachTriggers");
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 127:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_127_AttachableObject);
                xamlUserType.AddMemberName("Owner");
                xamlType = xamlUserType;
                break;

            case 128:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_128_RadialMenuAttachTriggers);
                xamlUserType.AddEnumValue("None", Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.None);
                xamlUserType.AddEnumValue("PointerPressed", Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.PointerPressed);
                xamlUserType.AddEnumValue("PointerOver", Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.PointerOver);
                xamlUserType.AddEnumValue("Focused", Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.Focused);
                xamlUserType.AddEnumValue("PressedOrFocused", Telerik.UI.Xaml.Controls.Navigation.RadialMenuAttachTriggers.PressedOrFocused);
                xamlType = xamlUserType;
                break;

            case 129:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                xamlUserType.Activator = new Activator(Activate_129_ChartAnnotationLabelDefinition);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_129_ChartAnnotationLabelDefinition);
                xamlUserType.AddMemberName("Format");
                xamlUserType.AddMemberName("LabelTemplate");
                xamlUserType.AddMemberName("DefaultVisualStyle");
                xamlUserType.AddMemberName("Location");
                xamlUserType.AddMemberName("HorizontalAlignment");
                xamlUserType.AddMemberName("VerticalAlignment");
                xamlUserType.AddMemberName("HorizontalOffset");
                xamlUserType.AddMemberName("VerticalOffset");
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 130:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_130_ChartAnnotationLabelLocation);
                xamlUserType.AddEnumValue("Left", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Left);
                xamlUserType.AddEnumValue("Top", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Top);
                xamlUserType.AddEnumValue("Right", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Right);
                xamlUserType.AddEnumValue("Bottom", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Bottom);
                xamlUserType.AddEnumValue("Inside", Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Inside);
                xamlType = xamlUserType;
                break;

            case 131:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 132:
                xamlType = new XamlSystemBaseType(typeName, userType);
                break;

            case 133:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                xamlUserType.Activator = new Activator(Activate_133_ChartPalette);
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_133_ChartPalette);
                xamlUserType.AddMemberName("Name");
                xamlUserType.AddMemberName("FillEntries");
                xamlUserType.AddMemberName("SpecialFillEntries");
                xamlUserType.AddMemberName("StrokeEntries");
                xamlUserType.AddMemberName("SpecialStrokeEntries");
                xamlUserType.SetIsBindable();
                xamlType = xamlUserType;
                break;

            case 134:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_134_PaletteEntryCollection);
                xamlUserType.SetContentPropertyName("Telerik.UI.Xaml.Controls.Chart.PaletteEntryCollection.Brushes");
                xamlUserType.AddMemberName("Brushes");
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;

            case 135:
                xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_135_List);
                xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_135_List);
                xamlUserType.SetIsReturnTypeStub();
                xamlType = xamlUserType;
                break;
            }
            return xamlType;
        }
    }
}
