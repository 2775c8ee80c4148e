using System.CodeDom.Compiler;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles;

public partial class CollectionView : ResourceDictionary
{
  [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
  private void InitializeComponent()
  {
    var itemTemplate = new DataTemplate();
    var itemTemplateLoader = new ItemTemplateLoader();
    itemTemplateLoader.parentValues = new object[] { itemTemplate, this };
    itemTemplateLoader.root = this;
    itemTemplate.LoadTemplate = itemTemplateLoader.LoadDataTemplate;
    Add("RadCollectionViewItemTemplate", itemTemplate);

    var itemStyle = new Style(typeof(RadCollectionViewItemView));
    var itemControlTemplate = new ControlTemplate();
    var controlTemplateSetter = new Setter { Property = TemplatedView.ControlTemplateProperty };
    var itemControlTemplateLoader = new ItemControlTemplateLoader();
    itemControlTemplateLoader.parentValues = new object[] { itemControlTemplate, controlTemplateSetter, itemStyle, this };
    itemControlTemplateLoader.root = this;
    itemControlTemplate.LoadTemplate = itemControlTemplateLoader.LoadDataTemplate;
    controlTemplateSetter.Value = itemControlTemplate;
    itemStyle.Setters.Add(controlTemplateSetter);
    itemStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent });
    itemStyle.Setters.Add(new Setter { Property = RadBorder.BorderColorProperty, Value = Colors.Transparent });
    itemStyle.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new Thickness(2d) });
    itemStyle.Setters.Add(new Setter { Property = RadBorder.CornerRadiusProperty, Value = new Thickness(0d) });

    var itemCommonStates = new VisualStateGroup { Name = "CommonStates" };

    var normalState = new VisualState { Name = "Normal" };
    normalState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent });
    itemCommonStates.States.Add(normalState);

    var mouseOverState = new VisualState { Name = "MouseOver" };
    mouseOverState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new DynamicResource("RadBorderColor") });
    itemCommonStates.States.Add(mouseOverState);

    var selectedState = new VisualState { Name = "Selected" };
    selectedState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new DynamicResource("RadPrimaryColor") });
    itemCommonStates.States.Add(selectedState);

    var focusedState = new VisualState { Name = "Focused" };
    focusedState.Setters.Add(new Setter { Property = RadBorder.BorderColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
    itemCommonStates.States.Add(focusedState);

    var focusedSelectedState = new VisualState { Name = "FocusedSelected" };
    focusedSelectedState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new DynamicResource("RadPrimaryColor") });
    focusedSelectedState.Setters.Add(new Setter { Property = RadBorder.BorderColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
    itemCommonStates.States.Add(focusedSelectedState);

    var focusedMouseOverState = new VisualState { Name = "FocusedMouseOver" };
    focusedMouseOverState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new DynamicResource("RadBorderColor") });
    focusedMouseOverState.Setters.Add(new Setter { Property = RadBorder.BorderColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
    itemCommonStates.States.Add(focusedMouseOverState);

    var disabledState = new VisualState { Name = "Disabled" };
    disabledState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent });
    disabledState.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.6 });
    itemCommonStates.States.Add(disabledState);

    var itemStateGroups = new VisualStateGroupList();
    itemStateGroups.Add(itemCommonStates);
    itemStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = itemStateGroups });
    Add("RadCollectionViewItemStyle", itemStyle);

    var indicatorStyle = new Style(typeof(Label));
    indicatorStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
    var indicatorCommonStates = new VisualStateGroup { Name = "CommonStates" };
    indicatorCommonStates.States.Add(new VisualState { Name = "Normal" });
    var indicatorDisabledState = new VisualState { Name = "Disabled" };
    indicatorDisabledState.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.6 });
    indicatorCommonStates.States.Add(indicatorDisabledState);
    var indicatorStateGroups = new VisualStateGroupList();
    indicatorStateGroups.Add(indicatorCommonStates);
    indicatorStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = indicatorStateGroups });
    Add("RadCollectionViewGroupItemExpandCollapseIndicatorStyle", indicatorStyle);

    var groupHeaderTemplate = new DataTemplate();
    var groupHeaderTemplateLoader = new GroupHeaderTemplateLoader();
    groupHeaderTemplateLoader.parentValues = new object[] { groupHeaderTemplate, this };
    groupHeaderTemplateLoader.root = this;
    groupHeaderTemplate.LoadTemplate = groupHeaderTemplateLoader.LoadDataTemplate;
    Add("RadCollectionViewGroupHeaderTemplate", groupHeaderTemplate);

    var groupStyle = new Style(typeof(RadCollectionViewGroupView));
    groupStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new DynamicResource("RadSurfaceAltColor") });
    groupStyle.Setters.Add(new Setter { Property = RadBorder.BorderColorProperty, Value = new DynamicResource("RadBorderColor") });
    groupStyle.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new Thickness(0d, 0d, 0d, 1d) });
    groupStyle.Setters.Add(new Setter { Property = RadCollectionViewGroupView.ExpandCollapseIndicatorStyleProperty, Value = new DynamicResource("RadCollectionViewGroupItemExpandCollapseIndicatorStyle") });

    var groupCommonStates = new VisualStateGroup { Name = "CommonStates" };
    groupCommonStates.States.Add(new VisualState { Name = "Normal" });
    groupCommonStates.States.Add(new VisualState { Name = "Disabled" });

    var orientationStates = new VisualStateGroup { Name = "OrientationStates" };
    orientationStates.States.Add(new VisualState { Name = "Vertical" });
    var horizontalState = new VisualState { Name = "Horizontal" };
    horizontalState.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new Thickness(0d, 0d, 1d, 0d) });
    orientationStates.States.Add(horizontalState);

    var groupStateGroups = new VisualStateGroupList();
    groupStateGroups.Add(groupCommonStates);
    groupStateGroups.Add(orientationStates);
    groupStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = groupStateGroups });
    Add("RadCollectionViewGroupItemStyle", groupStyle);

    var dropIndicatorTemplate = new DataTemplate();
    var dropIndicatorTemplateLoader = new DropIndicatorTemplateLoader();
    dropIndicatorTemplateLoader.parentValues = new object[] { dropIndicatorTemplate, this };
    dropIndicatorTemplateLoader.root = this;
    dropIndicatorTemplate.LoadTemplate = dropIndicatorTemplateLoader.LoadDataTemplate;
    Add("RadCollectionViewDropIndicatorTemplate", dropIndicatorTemplate);

    Add("InvertedBooleanConverter", new InvertedBooleanConverter());

    var manualLoadOnDemandTemplate = new DataTemplate();
    var manualLoadOnDemandTemplateLoader = new ManualLoadOnDemandTemplateLoader();
    manualLoadOnDemandTemplateLoader.parentValues = new object[] { manualLoadOnDemandTemplate, this };
    manualLoadOnDemandTemplateLoader.root = this;
    manualLoadOnDemandTemplate.LoadTemplate = manualLoadOnDemandTemplateLoader.LoadDataTemplate;
    Add("RadCollectionViewManualLoadOnDemandTemplate", manualLoadOnDemandTemplate);

    var automaticLoadOnDemandTemplate = new DataTemplate();
    var automaticLoadOnDemandTemplateLoader = new AutomaticLoadOnDemandTemplateLoader();
    automaticLoadOnDemandTemplateLoader.parentValues = new object[] { automaticLoadOnDemandTemplate, this };
    automaticLoadOnDemandTemplateLoader.root = this;
    automaticLoadOnDemandTemplate.LoadTemplate = automaticLoadOnDemandTemplateLoader.LoadDataTemplate;
    Add("RadCollectionViewAutomaticLoadOnDemandTemplate", automaticLoadOnDemandTemplate);

    var collectionViewStyle = new Style(typeof(RadCollectionView));
    collectionViewStyle.Setters.Add(new Setter { Property = RadCollectionView.ItemTemplateProperty, Value = itemTemplate });
    collectionViewStyle.Setters.Add(new Setter { Property = RadCollectionView.ItemViewStyleProperty, Value = itemStyle });
    collectionViewStyle.Setters.Add(new Setter { Property = RadCollectionView.GroupHeaderTemplateProperty, Value = groupHeaderTemplate });
    collectionViewStyle.Setters.Add(new Setter { Property = RadCollectionView.GroupViewStyleProperty, Value = groupStyle });
    collectionViewStyle.Setters.Add(new Setter { Property = RadCollectionView.DropIndicatorTemplateProperty, Value = dropIndicatorTemplate });
    collectionViewStyle.Setters.Add(new Setter { Property = RadCollectionView.ManualLoadOnDemandTemplateProperty, Value = manualLoadOnDemandTemplate });
    collectionViewStyle.Setters.Add(new Setter { Property = RadCollectionView.AutomaticLoadOnDemandTemplateProperty, Value = automaticLoadOnDemandTemplate });
    Add("RadCollectionViewStyle", collectionViewStyle);

    var implicitCollectionViewStyle = new Style(typeof(RadCollectionView));
    implicitCollectionViewStyle.BasedOn = collectionViewStyle;
    Add(implicitCollectionViewStyle);
  }
}
