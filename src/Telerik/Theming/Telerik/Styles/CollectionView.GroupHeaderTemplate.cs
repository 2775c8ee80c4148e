/*
 * Builds the group header template for a collection view. Each time the template is instantiated,
 * the lambda creates a new Label that shows the group's Key, sets its font size and weight per
 * platform, takes its text colour from a dynamic resource, and gets CommonStates visual states
 * that dim it when disabled.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;

namespace Telerik.Theming.Telerik.Styles
{
    public partial class CollectionView : Microsoft.Maui.Controls.ResourceDictionary
    {
        /// <summary>
        /// The factory runs once per header, so no label or state object is shared between headers.
        /// </summary>
        private static DataTemplate LoadDataTemplate() => new DataTemplate(() =>
        {
            var normalState = new VisualState();
            var opacitySetter = new Setter();
            var disabledState = new VisualState();
            var commonStatesGroup = new VisualStateGroup();
            var stateGroups = new VisualStateGroupList();
            var label1 = new Label();
            NameScope.SetNameScope(label1, new NameScope());
            // The path is resolved against the binding context of the header.
            label1.SetBinding(Label.TextProperty, new Binding("Key"));
            // ProvideValue receives a provider naming the target object and property, so the
            // chosen string, such as "16" on Android, can be converted to the property's type.
            var fontSizeServices = new XamlServiceProvider();
            fontSizeServices.Add(typeof(IProvideValueTarget), new ValueTargetProvider(label1, Label.FontSizeProperty));
            fontSizeServices.Add(typeof(IXmlLineInfoProvider), new XmlLineInfoProvider(new XmlLineInfo(112, 16)));
            label1.SetValue(Label.FontSizeProperty, new OnPlatformExtension
            {
                Default = "14",
                Android = "16",
                iOS = "17"
            }.ProvideValue(fontSizeServices));
            var fontAttributesServices = new XamlServiceProvider();
            fontAttributesServices.Add(typeof(IProvideValueTarget), new ValueTargetProvider(label1, Label.FontAttributesProperty));
            fontAttributesServices.Add(typeof(IXmlLineInfoProvider), new XmlLineInfoProvider(new XmlLineInfo(113, 16)));
            // The text is bold on every platform except WinUI, where it stays at None.
            label1.SetValue(Label.FontAttributesProperty, new OnPlatformExtension
            {
                Default = "Bold",
                WinUI = "None"
            }.ProvideValue(fontAttributesServices));
            // A dynamic resource lets a theme change update the colour on labels that already
            // exist.
            label1.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");
            label1.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            label1.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
            label1.SetValue(Element.AutomationIdProperty, "RadCollectionViewGroupHedaerLabel");
            commonStatesGroup.Name = "CommonStates";
            normalState.Name = "Normal";
            commonStatesGroup.States.Add(normalState);
            disabledState.Name = "Disabled";
            // Disabled sets Opacity to 0.6. Normal has no setters, so returning to it removes that
            // value.
            opacitySetter.Property = VisualElement.OpacityProperty;
            opacitySetter.Value = 0.6d;
            disabledState.Setters.Add(opacitySetter);
            commonStatesGroup.States.Add(disabledState);
            stateGroups.Add(commonStatesGroup);
            label1.SetValue(VisualStateManager.VisualStateGroupsProperty, stateGroups);
            return label1;
        });
    }
}
