/*
 * Builds entry and masked-entry styles into this dictionary, choosing mobile or desktop visual
 * states by device platform.
 */
using System;
using System.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Compatibility;

namespace Telerik.Theming.Telerik.Styles
{
	public partial class Entry : ResourceDictionary
	{
		public Entry()
		{
			InitializeComponent();
		}

		private static Microsoft.Maui.Controls.Internals.DynamicResource DynamicResource(string key)
		{
			return new Microsoft.Maui.Controls.Internals.DynamicResource(key);
		}

		/// <summary>
		/// Each key must be stored before later styles read it back through the indexer.
		/// </summary>
		private void InitializeComponent()
		{
			System.String fontFamilyVarName = global::Telerik.Maui.TelerikFont.Name;
			bool isMobilePlatform = DeviceInfo.Platform == DevicePlatform.Android || DeviceInfo.Platform == DevicePlatform.iOS;

			this["EntryClearButtonStyle"] = new Style(typeof(global::Telerik.Maui.Controls.RadTemplatedButton))
			{
				Setters =
				{
					new Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.FontFamilyProperty, Value = fontFamilyVarName },
					new Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.FontSizeProperty, Value = 12d },
					new Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.ContentProperty, Value = "\uE84E" },
					new Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") },
					new Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.BackgroundProperty, Value = Brush.Transparent },
					new Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.BorderThicknessProperty, Value = new Thickness(0d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadButtonBase.PaddingProperty, Value = new Thickness(0d) },
					new Setter { Property = Microsoft.Maui.Controls.View.MarginProperty, Value = new Thickness(0d, 0d, 4d, 0d) },
					new Setter { Property = Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, Value = 20d },
					new Setter { Property = Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, Value = 20d },
					new Setter { Property = Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
					new Setter { Property = Microsoft.Maui.Controls.View.VerticalOptionsProperty, Value = LayoutOptions.Center },
					new Setter
					{
						Property = Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
						Value = new VisualStateGroupList
						{
							new VisualStateGroup
							{
								Name = "CommonStates",
								States =
								{
									new VisualState { Name = "Normal", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
									new VisualState { Name = "PointerOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = DynamicResource("RadOnAppSurfaceColor") } } },
									new VisualState { Name = "Pressed", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = DynamicResource("RadOnAppSurfaceColor") } } },
									new VisualState { Name = "Disabled", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadTemplatedButton.TextColorProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } }
								}
							}
						}
					}
				}
			};
			this["RadEntryVisualStates_Desktop"] = new VisualStateGroupList
			{
				new VisualStateGroup
				{
					Name = "CommonStates",
					States =
					{
						new VisualState { Name = "Normal", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") } } },
						new VisualState { Name = "MouseOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderAltColor") } } },
						new VisualState { Name = "Focused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") } } },
						new VisualState { Name = "Invalid", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "InvalidMouseOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "InvalidFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnly", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") } } },
						new VisualState { Name = "ReadOnlyMouseOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderAltColor") } } },
						new VisualState { Name = "ReadOnlyFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") } } },
						new VisualState { Name = "ReadOnlyInvalid", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnlyInvalidMouseOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnlyInvalidFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "Disabled", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") }, new Setter { Property = Microsoft.Maui.Controls.VisualElement.OpacityProperty, Value = 0.6d } } }
					}
				}
			};
			this["RadEntryVisualStates_Mobile"] = new VisualStateGroupList
			{
				new VisualStateGroup
				{
					Name = "CommonStates",
					States =
					{
						new VisualState { Name = "Normal", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") } } },
						new VisualState { Name = "Focused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") } } },
						new VisualState { Name = "Invalid", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "InvalidFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnly", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") } } },
						new VisualState { Name = "ReadOnlyFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") } } },
						new VisualState { Name = "ReadOnlyInvalid", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnlyInvalidFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "Disabled", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") }, new Setter { Property = Microsoft.Maui.Controls.VisualElement.OpacityProperty, Value = 0.6d } } }
					}
				}
			};
			this["RadEntryStyle"] = new Style(typeof(global::Telerik.Maui.Controls.RadEntry))
			{
				Setters =
				{
					new Setter { Property = Microsoft.Maui.Controls.VisualElement.MinimumHeightRequestProperty, Value = isMobilePlatform ? 42d : 30d },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.PlaceholderColorProperty, Value = DynamicResource("RadSubtleColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.TextColorProperty, Value = DynamicResource("RadOnAppSurfaceColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BackgroundColorProperty, Value = DynamicResource("RadAppSurfaceColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadBorderColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderThicknessProperty, Value = new Thickness(1d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.CornerRadiusProperty, Value = new CornerRadius(4d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.PaddingProperty, Value = new Thickness(9d, 0d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.ClearButtonStyleProperty, Value = this["EntryClearButtonStyle"] },
					new Setter { Property = Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = isMobilePlatform ? this["RadEntryVisualStates_Mobile"] : this["RadEntryVisualStates_Desktop"] }
				}
			};
			this.Add(new Style(typeof(global::Telerik.Maui.Controls.RadEntry))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadEntryStyle"],
				ApplyToDerivedTypes = true,
			});
			this["RadOutlineEntryVisualStates_Desktop"] = new VisualStateGroupList
			{
				new VisualStateGroup
				{
					Name = "CommonStates",
					States =
					{
						new VisualState { Name = "Normal", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
						new VisualState { Name = "MouseOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha80") } } },
						new VisualState { Name = "Focused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
						new VisualState { Name = "Invalid", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "InvalidMouseOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "InvalidFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnly", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
						new VisualState { Name = "ReadOnlyMouseOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha80") } } },
						new VisualState { Name = "ReadOnlyFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
						new VisualState { Name = "ReadOnlyInvalid", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnlyInvalidMouseOver", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnlyInvalidFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "Disabled", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") }, new Setter { Property = Microsoft.Maui.Controls.VisualElement.OpacityProperty, Value = 0.6d } } }
					}
				}
			};
			this["RadOutlineEntryVisualStates_Mobile"] = new VisualStateGroupList
			{
				new VisualStateGroup
				{
					Name = "CommonStates",
					States =
					{
						new VisualState { Name = "Normal", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
						new VisualState { Name = "Focused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
						new VisualState { Name = "Invalid", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "InvalidFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnly", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
						new VisualState { Name = "ReadOnlyFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") } } },
						new VisualState { Name = "ReadOnlyInvalid", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "ReadOnlyInvalidFocused", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadErrorColor") } } },
						new VisualState { Name = "Disabled", Setters = { new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") }, new Setter { Property = Microsoft.Maui.Controls.VisualElement.OpacityProperty, Value = 0.6d } } }
					}
				}
			};
			this["RadOutlineEntryStyle"] = new Style(typeof(global::Telerik.Maui.Controls.RadEntry))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadEntryStyle"],
				Setters =
				{
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BackgroundColorProperty, Value = Colors.Transparent },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderBrushProperty, Value = DynamicResource("RadOnAppSurfaceColorAlpha50") },
					new Setter { Property = Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, Value = isMobilePlatform ? this["RadOutlineEntryVisualStates_Mobile"] : this["RadOutlineEntryVisualStates_Desktop"] }
				}
			};
			this["RadFlatEntryStyle"] = new Style(typeof(global::Telerik.Maui.Controls.RadEntry))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadEntryStyle"],
				Setters =
				{
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BackgroundColorProperty, Value = Colors.Transparent },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.BorderThicknessProperty, Value = new Thickness(0d, 0d, 0d, 1d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadEntry.CornerRadiusProperty, Value = new CornerRadius(4d, 4d, 0d, 0d) }
				}
			};
			this["RadMaskedEntryBaseStyle"] = new Style(typeof(global::Telerik.Maui.Controls.RadMaskedEntryBase))
			{
				Setters =
				{
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.TextColorProperty, Value = DynamicResource("RadOnAppSurfaceColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.EntryBackgroundColorProperty, Value = DynamicResource("RadAppSurfaceColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.EntryCornerRadiusProperty, Value = new CornerRadius(4d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.ClearButtonStyleProperty, Value = this["EntryClearButtonStyle"] },
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.ControlTemplateProperty, Value = new global::Microsoft.Maui.Controls.ControlTemplate(new MaskedEntryControlTemplate { root = this }.LoadDataTemplate) }
				}
			};
			this["RadOutlineMaskedEntryBaseStyle"] = new Style(typeof(global::Telerik.Maui.Controls.RadMaskedEntryBase))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadMaskedEntryBaseStyle"],
				Setters =
				{
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.EntryBackgroundColorProperty, Value = Colors.Transparent },
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.ControlTemplateProperty, Value = new global::Microsoft.Maui.Controls.ControlTemplate(new OutlineMaskedEntryControlTemplate { root = this }.LoadDataTemplate) }
				}
			};
			this["RadFlatMaskedEntryBaseStyle"] = new Style(typeof(global::Telerik.Maui.Controls.RadMaskedEntryBase))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadMaskedEntryBaseStyle"],
				Setters =
				{
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.EntryBackgroundColorProperty, Value = Colors.Transparent },
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.EntryCornerRadiusProperty, Value = new CornerRadius(4d, 4d, 0d, 0d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadMaskedEntryBase.ControlTemplateProperty, Value = new global::Microsoft.Maui.Controls.ControlTemplate(new FlatMaskedEntryControlTemplate { root = this }.LoadDataTemplate) }
				}
			};
			this.Add(new Style(typeof(global::Telerik.Maui.Controls.RadEmailMaskedEntry))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadMaskedEntryBaseStyle"]
			});
			this.Add(new Style(typeof(global::Telerik.Maui.Controls.RadIPMaskedEntry))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadMaskedEntryBaseStyle"]
			});
			this.Add(new Style(typeof(global::Telerik.Maui.Controls.RadNumericMaskedEntry))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadMaskedEntryBaseStyle"]
			});
			this.Add(new Style(typeof(global::Telerik.Maui.Controls.RadRegexMaskedEntry))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadMaskedEntryBaseStyle"]
			});
			this.Add(new Style(typeof(global::Telerik.Maui.Controls.RadTextMaskedEntry))
			{
				BasedOn = (global::Microsoft.Maui.Controls.Style)this["RadMaskedEntryBaseStyle"]
			});
		}
	}
}
