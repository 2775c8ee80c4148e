/*
 * Builds the visual tree for one autocomplete token: a rounded border that holds a dock layout
 * with a text label and a close button. The label and button bind to the nearest ancestor
 * RadAutoComplete for the display path, the text formatter, the remove command and focus state.
 * The button's style is resolved through a static resource lookup that walks from the button
 * outward through its new parents and then the enclosing parentValues chain.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Devices;
using Telerik.Maui;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.AutoComplete;

namespace Telerik.Theming.Telerik.Styles
{
	public partial class AutoComplete : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class TokenTemplate
		{
			/// <summary>
			/// Each call creates new instances, so every token gets its own tree, with the border
			/// as its root.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var tokenLabel = new AutoCompleteTokenLabel();
				var dockLayout = new RadDockLayout();
				var border = new RadBorder();
				var closeButton = new RadTemplatedButton();

				// The border owns the name scope for this token, and the same scope is listed for
				// the inner levels in the value target below.
				var nameScope = new NameScope();
				NameScope.SetNameScope(border, nameScope);

				border.SetDynamicResource(VisualElement.BackgroundColorProperty, "RadOnAppSurfaceColorAlpha30");
				border.SetDynamicResource(RadBorder.BorderColorProperty, "RadOnAppSurfaceColorAlpha8");
				border.SetValue(RadBorder.BorderThicknessProperty, new Thickness(1));
				border.SetValue(RadBorder.CornerRadiusProperty, new Thickness(4));
				// On WinUI the vertical padding is 1.5 instead of 4, so Thickness(4, 1.5) means 4
				// on the left and right and 1.5 on the top and bottom.
				border.SetValue(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty,
					DeviceInfo.Platform == DevicePlatform.WinUI ? new Thickness(4, 1.5) : new Thickness(4));
				border.SetValue(View.MarginProperty, new Thickness(2));
				border.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);

				// The parameter is the button's own BindingContext, which is the token's item, so
				// RemoveTokenCommand receives the token to remove.
				closeButton.SetBinding(RadButtonBase.CommandProperty,
					new Binding("RemoveTokenCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete))));
				closeButton.SetBinding(RadButtonBase.CommandParameterProperty,
					new Binding("BindingContext", source: RelativeBindingSource.Self));

				var styleExtension = new StaticResourceExtension { Key = "AutoCompleteTokenClearButtonStyle" };
				var styleServices = new XamlServiceProvider();
				// Parents are ordered innermost first (button, layout, border), with parentValues
				// shifted up by three; for example, two parent values give an array of five.
				var parents = new object[parentValues.Length + 3];
				Array.Copy(parentValues, 0, parents, 3, parentValues.Length);
				parents[0] = closeButton;
				parents[1] = dockLayout;
				parents[2] = border;
				var valueTarget = new SimpleValueTargetProvider(parents, RadButtonBase.StyleProperty,
					new INameScope[] { nameScope, nameScope, nameScope, nameScope, _scope124, _scope0 }, root);
				styleServices.Add(typeof(IProvideValueTarget), valueTarget);
				styleServices.Add(typeof(IReferenceProvider), valueTarget);
				styleServices.Add(typeof(IRootObjectProvider), valueTarget);
				// The style is resolved once, when the token is created.
				closeButton.SetValue(RadButtonBase.StyleProperty, styleExtension.ProvideValue(styleServices));

				closeButton.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
				closeButton.SetValue(RadDockLayout.DockProperty, Dock.Right);
				closeButton.SetValue(Element.AutomationIdProperty, "TokenCloseButton");
				// The bound IsFocused is compared with the string "False". When the autocomplete
				// loses focus the button is hidden, and the setter reverts when focus returns.
				closeButton.Triggers.Add(new DataTrigger(typeof(RadTemplatedButton))
				{
					Binding = new Binding("IsFocused", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete))),
					Value = "False",
					Setters =
					{
						new Setter { Property = VisualElement.IsVisibleProperty, Value = false }
					}
				});
				// The button is added before the label, so the label is the last child.
				dockLayout.Children.Add(closeButton);

				// The label takes its text path and formatter from the autocomplete, so tokens use
				// the same display rules as the control.
				tokenLabel.SetBinding(AutoCompleteTokenLabel.TextPathProperty,
					new Binding("TextSearchPath", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete))));
				tokenLabel.SetBinding(AutoCompleteTokenLabel.DisplayTextFormatterProperty,
					new Binding("DisplayTextFormatter", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadAutoComplete))));
				tokenLabel.SetDynamicResource(Label.TextColorProperty, "RadOnAppSurfaceColor");
				tokenLabel.SetValue(View.MarginProperty, new Thickness(4, 0));
				tokenLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
				tokenLabel.SetValue(Element.AutomationIdProperty, "TokenLabel");
				dockLayout.Children.Add(tokenLabel);

				border.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, dockLayout);
				return border;
			}
		}
	}
}
