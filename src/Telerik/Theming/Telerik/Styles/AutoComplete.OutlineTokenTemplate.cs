/*
 * Builds the view for one autocomplete token: a thin outlined border that holds a dock layout with
 * a clear button docked right and a text label. The button and label take their command, text path
 * and formatter from the nearest ancestor RadAutoComplete through relative bindings, so these
 * bindings only resolve once the token sits inside one. The border and text colors are dynamic
 * resources, so a theme change also updates tokens that already exist.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.AutoComplete;

namespace Telerik.Theming.Telerik.Styles
{
    public partial class AutoComplete : ResourceDictionary
    {
        private sealed partial class OutlineTokenTemplate
        {
            internal object LoadDataTemplate()
            {
                var border = new RadBorder
                {
                    BackgroundColor = Colors.Transparent,
                    BorderThickness = new Thickness(1),
                    CornerRadius = new Thickness(4),
                    Margin = new Thickness(2),
                    VerticalOptions = LayoutOptions.Center
                };
                border.SetDynamicResource(RadBorder.BorderColorProperty, "RadOnAppSurfaceColor");
                // On WinUI the top and bottom padding is 1.5 instead of 4, giving a flatter token;
                // every other platform gets 4 on all sides.
                border.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty,
                    DeviceInfo.Platform == DevicePlatform.WinUI ? new Thickness(4, 1.5) : new Thickness(4));

                var dockLayout = new RadDockLayout();

                var clearButton = new RadTemplatedButton
                {
                    Content = TelerikFont.IconCancel2,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = "TokenCloseButton"
                };
                clearButton.SetBinding(RadButtonBase.CommandProperty,
                    new Binding("RemoveTokenCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete))));
                // A Self source binds the parameter to the button's own BindingContext, which is
                // the token's item, so the remove command knows which token to drop.
                clearButton.SetBinding(RadButtonBase.CommandParameterProperty,
                    new Binding("BindingContext", source: RelativeBindingSource.Self));

                object clearButtonStyle = null;
                // The style is looked up in root first, when root is a ResourceDictionary, and
                // only if that lookup fails in the application resources; if neither has the key,
                // the button gets no explicit style.
                if (!(root is ResourceDictionary resources && resources.TryGetValue("AutoCompleteTokenClearButtonStyle", out clearButtonStyle)))
                    Application.Current?.Resources.TryGetValue("AutoCompleteTokenClearButtonStyle", out clearButtonStyle);
                if (clearButtonStyle != null)
                    clearButton.SetValue(VisualElement.StyleProperty, clearButtonStyle);

                clearButton.SetValue(RadDockLayout.DockProperty, Dock.Right);

                // Hides the clear button while the ancestor autocomplete is not focused, so tokens
                // can only be removed by click while the control is in use.
                var hideWhenUnfocused = new DataTrigger(typeof(RadTemplatedButton))
                {
                    Binding = new Binding("IsFocused", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete))),
                    Value = "False"
                };
                hideWhenUnfocused.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                clearButton.Triggers.Add(hideWhenUnfocused);

                dockLayout.Children.Add(clearButton);

                var tokenLabel = new AutoCompleteTokenLabel
                {
                    Margin = new Thickness(4, 0),
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = "TokenLabel"
                };
                // The label reads the autocomplete's TextSearchPath and DisplayTextFormatter, so
                // its text comes from the item the same way the autocomplete gets text from an
                // item.
                tokenLabel.SetBinding(AutoCompleteTokenLabel.TextPathProperty,
                    new Binding("TextSearchPath", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete))));
                tokenLabel.SetBinding(AutoCompleteTokenLabel.DisplayTextFormatterProperty,
                    new Binding("DisplayTextFormatter", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete))));
                tokenLabel.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");

                dockLayout.Children.Add(tokenLabel);

                border.Content = dockLayout;
                return border;
            }
        }
    }
}
