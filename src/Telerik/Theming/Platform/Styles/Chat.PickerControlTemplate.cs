/*
 * Builds in code the visual tree of a chat picker template. The tree is a bordered box with a
 * three-row grid holding a header label, the templated content, and a footer with Cancel and Ok
 * buttons. LoadDataTemplate reads the device platform and idiom once, creates every element, and
 * registers the named parts in a name scope on the root border. It then sets values per platform
 * and idiom and wires properties to the templated parent through TemplateBinding. Styles and
 * converters come from GetStaticResource, which checks the root dictionary first, then application
 * resources, and throws if neither has the key.
 */
using Microsoft.Maui;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Animations;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Diagnostics;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Primitives;
using System;
using Telerik.Maui;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Chat;
using Telerik.Maui.Controls.DataControls;
using Element = Microsoft.Maui.Controls.Element;

namespace Telerik.Theming.Platform.Styles
{
	public partial class Chat : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class ChatPickerControlTemplate
		{
			/// <summary>
			/// Returns the root RadBorder. Each call builds a new set of elements, so no element is
			/// shared between two templated controls.
			/// </summary>
			internal object LoadDataTemplate()
			{
				// These flags drive corner radius, alignment, margin, padding, footer columns and
				// button order. For example, WinUI on desktop gets a 12 bottom margin, two star
				// footer columns, Cancel in column 0 and Ok in column 1.
				var platform = global::Microsoft.Maui.Devices.DeviceInfo.Platform;
				var idiom = global::Microsoft.Maui.Devices.DeviceInfo.Idiom;
				var isWinUI = platform == global::Microsoft.Maui.Devices.DevicePlatform.WinUI;
				var isDesktop = idiom == global::Microsoft.Maui.Devices.DeviceIdiom.Desktop;
				var isPhone = idiom == global::Microsoft.Maui.Devices.DeviceIdiom.Phone;

				// All elements are created before any property is set, so they can be registered
				// as parts while still empty.
				var borderVisual = new global::Telerik.Maui.Controls.RadBorder();
				var layoutGrid = new global::Microsoft.Maui.Controls.Grid();
				var headerBorder = new global::Telerik.Maui.Controls.RadBorder();
				var headerLabel = new global::Microsoft.Maui.Controls.Label();
				var contentPresenter = new global::Microsoft.Maui.Controls.ContentPresenter();
				var footerBorder = new global::Telerik.Maui.Controls.RadBorder();
				var footerGrid = new global::Microsoft.Maui.Controls.Grid();
				var cancelButton = new global::Telerik.Maui.Controls.RadButton();
				var okButton = new global::Telerik.Maui.Controls.RadButton();

				// The scope is attached to the root border, so a name lookup through the template
				// root finds the six registered parts. The layout grid, footer grid and content
				// presenter get no names.
				var nameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
				global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(borderVisual, nameScope);
				RegisterPart(nameScope, "BorderVisual", borderVisual);
				RegisterPart(nameScope, "PART_Header", headerBorder);
				RegisterPart(nameScope, "PART_HeaderLabel", headerLabel);
				RegisterPart(nameScope, "PART_Footer", footerBorder);
				RegisterPart(nameScope, "PART_CancelButton", cancelButton);
				RegisterPart(nameScope, "PART_OkButton", okButton);

				// The colors are dynamic resources, so a theme change updates them; thickness,
				// radius and margin are fixed once here.
				borderVisual.SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, "RadChatPickerBackgroundColor");
				borderVisual.SetDynamicResource(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadBorderColor");
				borderVisual.SetValue(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, new global::Microsoft.Maui.Thickness(1d));
				// Rounded corners of 4 only on MacCatalyst; every other platform gets square
				// corners.
				borderVisual.SetValue(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, platform == global::Microsoft.Maui.Devices.DevicePlatform.MacCatalyst
					? new global::Microsoft.Maui.Thickness(4d)
					: new global::Microsoft.Maui.Thickness(0d));
				// On desktop the box aligns to Start and sizes to its content instead of
				// stretching across the chat width.
				borderVisual.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, isDesktop
					? global::Microsoft.Maui.Controls.LayoutOptions.Start
					: global::Microsoft.Maui.Controls.LayoutOptions.Fill);
				borderVisual.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, isWinUI
					? new global::Microsoft.Maui.Thickness(0d, 0d, 0d, 12d)
					: new global::Microsoft.Maui.Thickness(0d, 0d, 0d, 10d));

				// Auto header, Star content, Auto footer. The header takes row 0 by default
				// because no Grid.Row is set on it.
				layoutGrid.SetValue(global::Microsoft.Maui.Controls.Grid.RowDefinitionsProperty, new global::Microsoft.Maui.Controls.RowDefinitionCollection(
					new global::Microsoft.Maui.Controls.RowDefinition[]
					{
						new global::Microsoft.Maui.Controls.RowDefinition(global::Microsoft.Maui.GridLength.Auto),
						new global::Microsoft.Maui.Controls.RowDefinition(global::Microsoft.Maui.GridLength.Star),
						new global::Microsoft.Maui.Controls.RowDefinition(global::Microsoft.Maui.GridLength.Auto)
					}));

				// The border and the label inside it both bind visibility to HeaderText through
				// the same converter. The 1-unit bottom border line is shown or hidden together
				// with the header text.
				headerBorder.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, TemplateBinding("HeaderText", (global::Microsoft.Maui.Controls.IValueConverter)GetStaticResource("ChatPickerStringToBoolConverter")));
				headerBorder.SetDynamicResource(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadBorderColor");
				headerBorder.SetValue(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, new global::Microsoft.Maui.Thickness(0d, 0d, 0d, 1d));
				// A two-value Thickness means horizontal then vertical. For example, Android gets
				// 16 left and right and 15 top and bottom. A platform outside these four falls
				// through to default(Thickness), which is zero on all sides.
				headerBorder.SetValue(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty,
					platform == global::Microsoft.Maui.Devices.DevicePlatform.Android ? new global::Microsoft.Maui.Thickness(16d, 15d)
					: platform == global::Microsoft.Maui.Devices.DevicePlatform.iOS ? new global::Microsoft.Maui.Thickness(16d, 13.5d)
					: platform == global::Microsoft.Maui.Devices.DevicePlatform.MacCatalyst ? new global::Microsoft.Maui.Thickness(6d, 7.5d)
					: isWinUI ? new global::Microsoft.Maui.Thickness(16d, 14d)
					: default(global::Microsoft.Maui.Thickness));

				headerLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, TemplateBinding("HeaderText"));
				// WordWrap lets a long header grow in height, which the Auto row allows.
				headerLabel.SetValue(global::Microsoft.Maui.Controls.Label.LineBreakModeProperty, global::Microsoft.Maui.LineBreakMode.WordWrap);
				headerLabel.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, TemplateBinding("HeaderText", (global::Microsoft.Maui.Controls.IValueConverter)GetStaticResource("ChatPickerStringToBoolConverter")));
				headerBorder.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, headerLabel);
				layoutGrid.Children.Add(headerBorder);

				// Row 1 is the Star row, so the templated content takes whatever height the header
				// and footer leave.
				contentPresenter.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
				layoutGrid.Children.Add(contentPresenter);

				footerBorder.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 2);
				footerBorder.SetDynamicResource(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadBorderColor");
				// Only a top edge of 1 is drawn, forming the separator above the buttons.
				footerBorder.SetValue(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, new global::Microsoft.Maui.Thickness(0d, 1d, 0d, 0d));
				// iOS gets 8 horizontal and no vertical padding; MacCatalyst gets the opposite, 0
				// horizontal and 6 vertical.
				footerBorder.SetValue(global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty,
					platform == global::Microsoft.Maui.Devices.DevicePlatform.Android ? new global::Microsoft.Maui.Thickness(8d, 6d)
					: platform == global::Microsoft.Maui.Devices.DevicePlatform.iOS ? new global::Microsoft.Maui.Thickness(8d, 0d)
					: platform == global::Microsoft.Maui.Devices.DevicePlatform.MacCatalyst ? new global::Microsoft.Maui.Thickness(0d, 6d)
					: isWinUI ? new global::Microsoft.Maui.Thickness(8d, 6.5d)
					: default(global::Microsoft.Maui.Thickness));

				// Footer visibility depends on both button flags at once, combined by the
				// converter under this key. Each button also binds its own flag below.
				var footerVisibility = new global::Microsoft.Maui.Controls.MultiBinding
				{
					Converter = (global::Microsoft.Maui.Controls.IMultiValueConverter)GetStaticResource("ChatPickerMultiBooleanConverter")
				};
				footerVisibility.Bindings.Add(TemplateBinding("IsCancelButtonVisible"));
				footerVisibility.Bindings.Add(TemplateBinding("IsOkButtonVisible"));
				footerBorder.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, footerVisibility);

				// Desktop splits the footer into two equal star columns. Phone uses two Auto
				// columns, right-aligned with 8 spacing. Any other idiom leaves the column
				// definitions unset.
				if (isDesktop)
				{
					footerGrid.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(
						new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star),
						new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star)));
				}
				else if (isPhone)
				{
					footerGrid.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(
						new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto),
						new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto)));
				}
				// End alignment on phone pushes the compact Auto columns to the right edge; other
				// idioms fill the width.
				footerGrid.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, isPhone
					? global::Microsoft.Maui.Controls.LayoutOptions.End
					: global::Microsoft.Maui.Controls.LayoutOptions.Fill);
				footerGrid.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, isPhone ? 8d : 0d);

				// Button order flips by platform: WinUI puts Cancel left and Ok right, and every
				// other platform puts Ok in column 0 and Cancel in column 1.
				cancelButton.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, isWinUI ? 0 : 1);
				// Both buttons take the templated control's ActualStyleClass, so they are styled
				// consistently with it.
				cancelButton.SetBinding(global::Telerik.Maui.Controls.StyleHelper.InheritedStyleClassProperty, TemplateBinding("ActualStyleClass"));
				cancelButton.SetValue(global::Microsoft.Maui.Controls.Button.TextProperty, "Cancel");
				cancelButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, GetStaticResource("ChatPickerButtonStyle"));
				cancelButton.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, TemplateBinding("IsCancelButtonVisible"));
				// Clicking runs ActualCancelCommand of the templated control; the text above is a
				// fixed literal, not bound.
				cancelButton.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, TemplateBinding("ActualCancelCommand"));
				// The fixed AutomationId lets automation locate this button regardless of its text
				// or position.
				cancelButton.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadChatPickerCancelButton");
				footerGrid.Children.Add(cancelButton);

				// Mirrors the Cancel column choice, so the two buttons never share a column on
				// WinUI or elsewhere.
				okButton.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, isWinUI ? 1 : 0);
				okButton.SetBinding(global::Telerik.Maui.Controls.StyleHelper.InheritedStyleClassProperty, TemplateBinding("ActualStyleClass"));
				okButton.SetValue(global::Microsoft.Maui.Controls.Button.TextProperty, "Ok");
				okButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, GetStaticResource("ChatPickerButtonStyle"));
				okButton.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, TemplateBinding("IsOkButtonVisible"));
				// Clicking runs ActualOkCommand of the templated control.
				okButton.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, TemplateBinding("ActualOkCommand"));
				okButton.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RadChatPickerOkButton");
				footerGrid.Children.Add(okButton);

				footerBorder.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, footerGrid);
				layoutGrid.Children.Add(footerBorder);

				// The grid is set as content only after all its children are added, and the root
				// border is returned to the caller.
				borderVisual.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, layoutGrid);
				return borderVisual;
			}

			/// <summary>
			/// Registers the element under the given name. StyleId is filled with that name only
			/// when it is still null, so an existing StyleId is kept.
			/// </summary>
			private static void RegisterPart(global::Microsoft.Maui.Controls.Internals.NameScope nameScope, string name, global::Microsoft.Maui.Controls.Element element)
			{
				((global::Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName(name, element);
				if (element.StyleId == null)
					element.StyleId = name;
			}

			/// <summary>
			/// The binding resolves its path against the control the template is applied to. With
			/// no converter, the value passes through unchanged.
			/// </summary>
			private static global::Microsoft.Maui.Controls.Binding TemplateBinding(string path, global::Microsoft.Maui.Controls.IValueConverter converter = null)
			{
				return new global::Microsoft.Maui.Controls.Binding(path, converter: converter, source: global::Microsoft.Maui.Controls.RelativeBindingSource.TemplatedParent);
			}

			/// <summary>
			/// Lookup order is the root dictionary first, then application resources, so a key in
			/// the root dictionary takes priority.
			/// </summary>
			private object GetStaticResource(string key)
			{
				if (root is global::Microsoft.Maui.Controls.ResourceDictionary resources && resources.TryGetValue(key, out var value))
					return value;
				// Application.Current can be null, for example before an application exists. The
				// null-conditional then skips straight to the exception.
				var applicationResources = global::Microsoft.Maui.Controls.Application.Current?.Resources;
				if (applicationResources != null && applicationResources.TryGetValue(key, out value))
					return value;
				// A missing key fails immediately with the key in the message, instead of
				// returning null into a style or converter.
				throw new global::Microsoft.Maui.Controls.Xaml.XamlParseException($"StaticResource not found for key {key}");
			}
		}
	}
}
