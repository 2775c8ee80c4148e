/*
 * Builds a resource dictionary of control templates, visual-state lists and styles for the
 * navigation view and its parts, fixing per-platform sizes, paddings and state sets once, when the
 * dictionary is built. Entries are added in dependency order, since later styles read earlier ones
 * back through the indexer.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.NavigationView;

namespace Telerik.Theming.Platform.Styles
{
    public partial class NavigationView : ResourceDictionary
    {
        private void InitializeComponent()
        {
            Add("NavigationViewControlTemplate", new ControlTemplate(new NavigationViewTemplateLoader().LoadDataTemplate));
            Add("NavigationViewHeaderControlTemplate", new ControlTemplate(new HeaderTemplateLoader().LoadDataTemplate));
            Add("NavigationViewPaneControlTemplate", new ControlTemplate(new PaneTemplateLoader().LoadDataTemplate));
            Add("NavigationViewPaneHeaderControlTemplate", new ControlTemplate(new PaneHeaderTemplateLoader().LoadDataTemplate));
            Add("NavigationViewPaneFooterControlTemplate", new ControlTemplate(new PaneFooterTemplateLoader().LoadDataTemplate));
            Add("NavigationViewItemViewControlTemplate", new ControlTemplate(new ItemViewTemplateLoader().LoadDataTemplate));

            Add("NavigationViewToggleButtonVisualStates", new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        CreateState("Normal"),
                        CreateState("Toggled"),
                        CreateState("Disabled",
                            CreateDynamicSetter(Button.TextColorProperty, "LabelDisabledTextColor")),
                    }
                }
            });

            Add("NavigationViewToggleButtonVisualStates_WinUI", new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        CreateState("Normal"),
                        CreateState("PointerOver",
                            CreateDynamicSetter(Button.TextColorProperty, "RadButtonPressedTextColor"),
                            CreateDynamicSetter(VisualElement.BackgroundColorProperty, "RadNavigationViewItemSelectedBackgroundColor")),
                        CreateState("ToggledPointerOver",
                            CreateDynamicSetter(Button.TextColorProperty, "RadButtonPressedTextColor"),
                            CreateDynamicSetter(VisualElement.BackgroundColorProperty, "RadNavigationViewItemSelectedBackgroundColor")),
                        CreateState("Toggled"),
                        CreateState("Disabled",
                            CreateDynamicSetter(Button.TextColorProperty, "LabelDisabledTextColor")),
                    }
                }
            });

            Add("NavigationViewToggleButtonStyle", new Style(typeof(NavigationViewToggleButton))
            {
                Setters =
                {
                    CreateSetter(VisualElement.WidthRequestProperty,
                        PlatformValue(VisualElement.WidthRequestProperty.DefaultValue, android: 48d, iOS: 44d, macCatalyst: 24d, winUI: 32d)),
                    CreateSetter(VisualElement.HeightRequestProperty,
                        PlatformValue(VisualElement.HeightRequestProperty.DefaultValue, android: 48d, iOS: 44d, macCatalyst: 24d, winUI: 32d)),
                    CreateSetter(Button.CornerRadiusProperty, PlatformValue(4, macCatalyst: 6)),
                    CreateSetter(Button.PaddingProperty, new Thickness(0)),
                    CreateSetter(RadButton.BorderThicknessProperty, new Thickness(0)),
                    CreateSetter(Button.BorderColorProperty, Colors.Transparent),
                    CreateSetter(VisualElement.BackgroundColorProperty, Colors.Transparent),
                    CreateSetter(RadButton.HorizontalContentAlignmentProperty, TextAlignment.Center),
                    CreateSetter(RadButton.VerticalContentAlignmentProperty, TextAlignment.Center),
                    CreateSetter(Button.FontSizeProperty, 16d),
                    CreateSetter(Button.FontFamilyProperty, TelerikFont.Name),
                    CreateSetter(Button.TextProperty, TelerikFont.IconMenu),
                    CreateDynamicSetter(Button.TextColorProperty, "RadOnAppSurfaceColor"),
                    CreateSetter(VisualStateManager.VisualStateGroupsProperty,
                        PlatformValue(this["NavigationViewToggleButtonVisualStates"],
                            winUI: this["NavigationViewToggleButtonVisualStates_WinUI"])),
                }
            });

            Add("NavigationViewHeaderStyle", new Style(typeof(NavigationViewHeader))
            {
                Setters =
                {
                    CreateSetter(RadCompositeContentView.ControlTemplateProperty, this["NavigationViewHeaderControlTemplate"]),
                    CreateSetter(NavigationViewHeader.HeaderButtonStyleProperty, this["NavigationViewToggleButtonStyle"]),
                    CreateDynamicSetter(NavigationViewContainer.TextColorProperty, "RadOnAppSurfaceColor"),
                    CreateDynamicSetter(RadBorderContentView.BackgroundColorProperty, "RadNavigationViewPaneBackgroundColor"),
                    CreateSetter(VisualElement.HeightRequestProperty,
                        PlatformValue(VisualElement.HeightRequestProperty.DefaultValue, android: 56d, iOS: 44d, macCatalyst: 32d, winUI: 40d)),
                }
            });

            Add("NavigationViewPaneHeaderStyle", new Style(typeof(NavigationViewPaneHeader))
            {
                Setters =
                {
                    CreateSetter(RadBorderContentView.ContentPaddingProperty,
                        PlatformValue(new Thickness(0, 0, 0, 8), macCatalyst: new Thickness(0, 8), winUI: new Thickness(0, 4))),
                    CreateDynamicSetter(RadBorderContentView.BorderColorProperty, "RadNavigationViewPaneSeparatorColor"),
                    CreateSetter(RadBorderContentView.BorderThicknessProperty, new Thickness(0, 0, 0, 1)),
                }
            });

            Add("NavigationViewPaneFooterStyle", new Style(typeof(NavigationViewPaneFooter))
            {
                Setters =
                {
                    CreateSetter(RadBorderContentView.ContentPaddingProperty,
                        PlatformValue(new Thickness(0, 8, 0, 0), macCatalyst: new Thickness(0, 8), winUI: new Thickness(0, 4))),
                    CreateDynamicSetter(RadBorderContentView.BorderColorProperty, "RadNavigationViewPaneSeparatorColor"),
                    CreateSetter(RadBorderContentView.BorderThicknessProperty, new Thickness(0, 1, 0, 0)),
                }
            });

            Add("NavigationViewPaneStyle", new Style(typeof(NavigationViewPane))
            {
                Setters =
                {
                    CreateSetter(RadCompositeContentView.ControlTemplateProperty, this["NavigationViewPaneControlTemplate"]),
                    CreateSetter(NavigationViewPane.HeaderTemplateProperty, this["NavigationViewPaneHeaderControlTemplate"]),
                    CreateSetter(NavigationViewPane.HeaderStyleProperty, this["NavigationViewPaneHeaderStyle"]),
                    CreateSetter(NavigationViewPane.FooterTemplateProperty, this["NavigationViewPaneFooterControlTemplate"]),
                    CreateSetter(NavigationViewPane.FooterStyleProperty, this["NavigationViewPaneFooterStyle"]),
                    CreateDynamicSetter(RadBorderContentView.BackgroundColorProperty, "RadNavigationViewPaneBackgroundColor"),
                    CreateDynamicSetter(RadBorderContentView.BorderColorProperty, "RadBorderColor"),
                    CreateSetter(RadBorderContentView.ContentPaddingProperty,
                        PlatformValue(new Thickness(0), android: new Thickness(4), iOS: new Thickness(4))),
                }
            });

            Add("NavigationViewItemViewVisualStates", new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        CreateState("Normal"),
                        CreateState("Selected",
                            CreateDynamicSetter(RadBorderContentView.BackgroundColorProperty, "RadNavigationViewItemSelectedBackgroundColor")),
                        CreateState("Disabled",
                            CreateDynamicSetter(NavigationViewContainer.TextColorProperty, "LabelDisabledTextColor")),
                    }
                }
            });

            Add("NavigationViewItemViewVisualStates_MacCatalyst", new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        CreateState("Normal"),
                        CreateState("PointerOver",
                            CreateDynamicSetter(RadBorderContentView.BackgroundColorProperty, "RadNavigationViewItemPointerOverBackgroundColor")),
                        CreateState("Selected",
                            CreateDynamicSetter(RadBorderContentView.BackgroundColorProperty, "RadPrimaryColor"),
                            CreateDynamicSetter(NavigationViewContainer.TextColorProperty, "RadOnPrimaryColor")),
                        CreateState("Disabled",
                            CreateDynamicSetter(NavigationViewContainer.TextColorProperty, "LabelDisabledTextColor")),
                    }
                }
            });

            Add("NavigationViewItemViewVisualStates_WinUI", new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        CreateState("Normal"),
                        CreateState("PointerOver",
                            CreateDynamicSetter(RadBorderContentView.BackgroundColorProperty, "RadNavigationViewItemSelectedBackgroundColor")),
                        CreateState("Selected",
                            CreateDynamicSetter(RadBorderContentView.BackgroundColorProperty, "RadNavigationViewItemSelectedBackgroundColor")),
                        CreateState("Disabled",
                            CreateDynamicSetter(NavigationViewContainer.TextColorProperty, "LabelDisabledTextColor")),
                    }
                }
            });

            Add("NavigationViewItemViewStyle", new Style(typeof(NavigationViewItemView))
            {
                Setters =
                {
                    CreateSetter(RadCompositeContentView.ControlTemplateProperty, this["NavigationViewItemViewControlTemplate"]),
                    CreateSetter(VisualElement.MinimumWidthRequestProperty,
                        PlatformValue(VisualElement.MinimumWidthRequestProperty.DefaultValue, android: 48d, iOS: 44d, macCatalyst: 24d, winUI: 40d)),
                    CreateSetter(VisualElement.MinimumHeightRequestProperty,
                        PlatformValue(VisualElement.MinimumHeightRequestProperty.DefaultValue, android: 48d, iOS: 44d, macCatalyst: 24d, winUI: 40d)),
                    CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Start),
                    CreateSetter(RadBorderContentView.BackgroundColorProperty, Colors.Transparent),
                    CreateSetter(RadBorderContentView.BorderBrushProperty, Brush.Transparent),
                    CreateSetter(RadBorderContentView.BorderThicknessProperty, new Thickness(0)),
                    CreateDynamicSetter(NavigationViewContainer.TextColorProperty, "RadOnAppSurfaceColor"),
                    CreateSetter(RadBorderContentView.CornerRadiusProperty,
                        PlatformValue(new Thickness(4), macCatalyst: new Thickness(6))),
                    CreateSetter(RadBorderContentView.ContentPaddingProperty,
                        PlatformValue(new Thickness(0), macCatalyst: new Thickness(7, 0), winUI: new Thickness(4, 2))),
                    CreateSetter(NavigationViewItemView.SpacingProperty, PlatformValue(4d, macCatalyst: 0d)),
                    CreateSetter(VisualStateManager.VisualStateGroupsProperty,
                        PlatformValue(this["NavigationViewItemViewVisualStates"],
                            macCatalyst: this["NavigationViewItemViewVisualStates_MacCatalyst"],
                            winUI: this["NavigationViewItemViewVisualStates_WinUI"])),
                }
            });

            Add(new Style(typeof(NavigationViewItemView))
            {
                BasedOn = (Style)this["NavigationViewItemViewStyle"]
            });

            Add("RadNavigationViewStyle", new Style(typeof(RadNavigationView))
            {
                Setters =
                {
                    CreateSetter(RadCompositeContentView.ControlTemplateProperty, this["NavigationViewControlTemplate"]),
                    CreateDynamicSetter(RadBorderContentView.BorderColorProperty, "RadBorderColor"),
                    CreateSetter(RadNavigationView.PaneStyleProperty, this["NavigationViewPaneStyle"]),
                    CreateSetter(RadNavigationView.HeaderStyleProperty, this["NavigationViewHeaderStyle"]),
                }
            });

            Add(new Style(typeof(RadNavigationView))
            {
                BasedOn = (Style)this["RadNavigationViewStyle"]
            });
        }

        private static Setter CreateSetter(BindableProperty property, object value)
        {
            return new Setter { Property = property, Value = value };
        }

        private static Setter CreateDynamicSetter(BindableProperty property, string key)
        {
            // The key is resolved when the style is applied, so these colors follow theme resource
            // changes.
            return new Setter { Property = property, Value = new DynamicResource(key) };
        }

        private static VisualState CreateState(string name, params Setter[] setters)
        {
            var state = new VisualState { Name = name };
            foreach (var setter in setters)
            {
                state.Setters.Add(setter);
            }
            return state;
        }

        /// <summary>
        /// Returns the argument for the running platform, or defaultValue when that argument is
        /// null or the platform is none of the four; PlatformValue(4, macCatalyst: 6) gives 6 on
        /// MacCatalyst and 4 elsewhere.
        /// </summary>
        private static object PlatformValue(object defaultValue, object android = null, object iOS = null, object macCatalyst = null, object winUI = null)
        {
            var platform = DeviceInfo.Platform;
            object value = null;
            if (platform == DevicePlatform.Android)
            {
                value = android;
            }
            else if (platform == DevicePlatform.iOS)
            {
                value = iOS;
            }
            else if (platform == DevicePlatform.MacCatalyst)
            {
                value = macCatalyst;
            }
            else if (platform == DevicePlatform.WinUI)
            {
                value = winUI;
            }
            return value ?? defaultValue;
        }
    }
}
