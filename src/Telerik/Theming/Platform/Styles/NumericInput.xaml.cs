/*
 * Builds the numeric input theme in code. Each style, template and visual-state list is stored
 * under a key, and later entries read earlier ones back through the indexer, so those must be
 * added first.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles
{
    public partial class NumericInput : ResourceDictionary
    {
        private void InitializeComponent()
        {
            Add("CornerRadiusToThicknessConverter", new CornerRadiusToThicknessConverter());

            var numericInputTextInputStyle = new Style(typeof(NumericInputTextInput))
            {
                Setters =
                {
                    new Setter { Property = Entry.FontSizeProperty, Value = PlatformValue(android: 16d, iOS: 17d, macCatalyst: 15d, winUI: 14d) },
                    new Setter { Property = Entry.TextColorProperty, Value = new DynamicResource("RadEntryTextColor") },
                    new Setter
                    {
                        Property = RadTextInput.PaddingProperty,
                        Value = PlatformValue(
                            android: new Thickness(8, 10, 8, 13),
                            iOS: new Thickness(8),
                            macCatalyst: new Thickness(6, 5.75),
                            winUI: new Thickness(10, 6, 10, 7))
                    },
                    new Setter { Property = Entry.KeyboardProperty, Value = Keyboard.Numeric },
                    new Setter { Property = InputView.IsReadOnlyProperty, Value = TemplatedParentBinding("IsReadOnly") },
                    new Setter { Property = Entry.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Element.AutomationIdProperty, Value = "NumericTextInput" },
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = new VisualStateGroupList
                        {
                            new VisualStateGroup
                            {
                                Name = "CommonStates",
                                States =
                                {
                                    new VisualState { Name = "Normal" },
                                    new VisualState { Name = "ReadOnly" },
                                    new VisualState
                                    {
                                        Name = "Disabled",
                                        Setters =
                                        {
                                            new Setter { Property = Entry.TextColorProperty, Value = new DynamicResource("RadEntryDisabledTextColor") },
                                        }
                                    },
                                }
                            },
                        }
                    },
                }
            };
            Add("NumericInputTextInputStyle", numericInputTextInputStyle);

            var numericButtonBaseStyle = new Style(typeof(RadTemplatedButton))
            {
                Setters =
                {
                    new Setter { Property = RadTemplatedButton.FontSizeProperty, Value = PlatformValue(21d, macCatalyst: 7d, winUI: 11d) },
                    new Setter
                    {
                        Property = RadTemplatedButton.TextColorProperty,
                        Value = PlatformValue(new DynamicResource("RadOnAppSurfaceColor"), winUI: new DynamicResource("RadSubtleColor"))
                    },
                    new Setter { Property = RadButtonBase.BackgroundProperty, Value = new DynamicResource("RadNumericInputButtonBackground") },
                    new Setter { Property = RadTemplatedButton.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = RadTemplatedButton.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = VisualElement.ShadowProperty, Value = null },
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = new VisualStateGroupList
                        {
                            new VisualStateGroup
                            {
                                Name = "CommonStates",
                                States =
                                {
                                    new VisualState { Name = "Normal" },
                                    new VisualState
                                    {
                                        Name = "Pressed",
                                        Setters =
                                        {
                                            new Setter { Property = RadTemplatedButton.TextColorProperty, Value = new DynamicResource("RadEntryActionButtonPressedTextColor") },
                                        }
                                    },
                                    new VisualState
                                    {
                                        Name = "Disabled",
                                        Setters =
                                        {
                                            new Setter { Property = RadTemplatedButton.TextColorProperty, Value = new DynamicResource("RadEntryDisabledTextColor") },
                                        }
                                    },
                                }
                            },
                        }
                    },
                }
            };
            Add("NumericButtonBaseStyle", numericButtonBaseStyle);

            var numericButtonBaseStyleWinUI = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)this["NumericButtonBaseStyle"],
                Setters =
                {
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = new VisualStateGroupList
                        {
                            new VisualStateGroup
                            {
                                Name = "CommonStates",
                                States =
                                {
                                    new VisualState { Name = "Normal" },
                                    new VisualState
                                    {
                                        Name = "PointerOver",
                                        Setters =
                                        {
                                            new Setter { Property = RadButtonBase.BackgroundProperty, Value = new DynamicResource("RadOnAppSurfaceColorAlpha4") },
                                        }
                                    },
                                    new VisualState
                                    {
                                        Name = "Pressed",
                                        Setters =
                                        {
                                            new Setter { Property = RadTemplatedButton.TextColorProperty, Value = new DynamicResource("RadEntryActionButtonPressedTextColor") },
                                            new Setter { Property = RadButtonBase.BackgroundProperty, Value = new DynamicResource("RadOnAppSurfaceColorAlpha2") },
                                        }
                                    },
                                    new VisualState
                                    {
                                        Name = "Disabled",
                                        Setters =
                                        {
                                            new Setter { Property = RadTemplatedButton.TextColorProperty, Value = new DynamicResource("RadEntryDisabledTextColor") },
                                        }
                                    },
                                }
                            },
                        }
                    },
                }
            };
            Add("NumericButtonBaseStyle_WinUI", numericButtonBaseStyleWinUI);

            var increaseButtonBaseStyle = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)PlatformValue(this["NumericButtonBaseStyle"], winUI: this["NumericButtonBaseStyle_WinUI"]),
                Setters =
                {
                    new Setter
                    {
                        Property = RadButtonBase.CornerRadiusProperty,
                        Value = PlatformValue(
                            new Thickness(0, 4, 0, 4),
                            iOS: new Thickness(0, 10, 0, 10),
                            macCatalyst: new Thickness(6, 6, 0, 0),
                            winUI: new Thickness(4))
                    },
                    new Setter { Property = RadTemplatedButton.ContentProperty, Value = TemplatedParentBinding("IncreaseButtonText") },
                    new Setter { Property = RadButtonBase.CommandProperty, Value = TemplatedParentBinding("IncreaseCommand") },
                    new Setter { Property = Element.AutomationIdProperty, Value = "NumericIncreaseButton" },
                }
            };
            Add("IncreaseButtonBaseStyle", increaseButtonBaseStyle);

            var decreaseButtonBaseStyle = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)PlatformValue(this["NumericButtonBaseStyle"], winUI: this["NumericButtonBaseStyle_WinUI"]),
                Setters =
                {
                    new Setter
                    {
                        Property = RadButtonBase.CornerRadiusProperty,
                        Value = PlatformValue(
                            new Thickness(4, 0, 4, 0),
                            iOS: new Thickness(10, 0, 10, 0),
                            macCatalyst: new Thickness(0, 0, 6, 6),
                            winUI: new Thickness(4))
                    },
                    new Setter { Property = RadTemplatedButton.ContentProperty, Value = TemplatedParentBinding("DecreaseButtonText") },
                    new Setter { Property = RadButtonBase.CommandProperty, Value = TemplatedParentBinding("DecreaseCommand") },
                    new Setter { Property = Element.AutomationIdProperty, Value = "NumericDecreaseButton" },
                }
            };
            Add("DecreaseButtonBaseStyle", decreaseButtonBaseStyle);

            var increaseButtonStyleAndroidIOS = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)this["IncreaseButtonBaseStyle"],
                Setters =
                {
                    new Setter { Property = VisualElement.MinimumWidthRequestProperty, Value = PlatformValue(44d, iOS: 45d) },
                    new Setter { Property = RadButtonBase.PaddingProperty, Value = PlatformValue(new Thickness(0, 0, 0, 4), iOS: new Thickness(1, 0, 0, 4)) },
                    new Setter { Property = View.MarginProperty, Value = PlatformValue(new Thickness(0), iOS: new Thickness(-1, 0, 0, 0)) },
                }
            };
            Add("IncreaseButtonStyle_Android_iOS", increaseButtonStyleAndroidIOS);

            var decreaseButtonStyleAndroidIOS = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)this["DecreaseButtonBaseStyle"],
                Setters =
                {
                    new Setter { Property = VisualElement.MinimumWidthRequestProperty, Value = PlatformValue(44d, iOS: 45d) },
                    new Setter { Property = RadButtonBase.PaddingProperty, Value = PlatformValue(new Thickness(0, 0, 0, 4), iOS: new Thickness(0, 0, 1, 4)) },
                    new Setter { Property = View.MarginProperty, Value = PlatformValue(new Thickness(0), iOS: new Thickness(0, 0, -1, 0)) },
                }
            };
            Add("DecreaseButtonStyle_Android_iOS", decreaseButtonStyleAndroidIOS);

            var increaseButtonStyleMacCatalyst = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)this["IncreaseButtonBaseStyle"],
                Setters =
                {
                    new Setter { Property = RadTemplatedButton.FontFamilyProperty, Value = "TelerikFont" },
                    new Setter { Property = RadButtonBase.BorderBrushProperty, Value = new DynamicResource("RadEntryBorderBrush") },
                    new Setter { Property = RadButtonBase.BorderThicknessProperty, Value = new Thickness(1, 1, 1, 0) },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 15d },
                    new Setter { Property = RadTemplatedButton.VerticalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter { Property = RadButtonBase.PaddingProperty, Value = new Thickness(0.5, 0, 0, 2.5) },
                }
            };
            Add("IncreaseButtonStyle_MacCatalyst", increaseButtonStyleMacCatalyst);

            var decreaseButtonStyleMacCatalyst = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)this["DecreaseButtonBaseStyle"],
                Setters =
                {
                    new Setter { Property = RadTemplatedButton.FontFamilyProperty, Value = "TelerikFont" },
                    new Setter { Property = RadButtonBase.BorderBrushProperty, Value = new DynamicResource("RadEntryBorderBrush") },
                    new Setter { Property = RadButtonBase.BorderThicknessProperty, Value = new Thickness(1, 0, 1, 1) },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 15d },
                    new Setter { Property = RadTemplatedButton.VerticalTextAlignmentProperty, Value = TextAlignment.Start },
                    new Setter { Property = RadButtonBase.PaddingProperty, Value = new Thickness(0.5, 2.5, 0, 0) },
                }
            };
            Add("DecreaseButtonStyle_MacCatalyst", decreaseButtonStyleMacCatalyst);

            var increaseButtonStyleWinUI = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)this["IncreaseButtonBaseStyle"],
                Setters =
                {
                    new Setter { Property = RadTemplatedButton.FontFamilyProperty, Value = "TelerikFont" },
                    new Setter { Property = RadButtonBase.BorderThicknessProperty, Value = new Thickness(0) },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 22d },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 22d },
                    new Setter { Property = RadButtonBase.PaddingProperty, Value = new Thickness(0) },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 4, 0) },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                }
            };
            Add("IncreaseButtonStyle_WinUI", increaseButtonStyleWinUI);

            var decreaseButtonStyleWinUI = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)this["DecreaseButtonBaseStyle"],
                Setters =
                {
                    new Setter { Property = RadTemplatedButton.FontFamilyProperty, Value = "TelerikFont" },
                    new Setter { Property = RadButtonBase.BorderThicknessProperty, Value = new Thickness(0) },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 22d },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 22d },
                    new Setter { Property = RadButtonBase.PaddingProperty, Value = new Thickness(0) },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                }
            };
            Add("DecreaseButtonStyle_WinUI", decreaseButtonStyleWinUI);

            var numericInputControlTemplate = new ControlTemplate(new NumericInputTemplateLoader { root = this }.LoadDataTemplate);
            Add("RadNumericInput_ControlTemplate", numericInputControlTemplate);

            var numericInputControlTemplateWinUI = new ControlTemplate(new NumericInputWinUITemplateLoader { root = this }.LoadDataTemplate);
            Add("RadNumericInput_ControlTemplate_WinUI", numericInputControlTemplateWinUI);

            var visualStatesAndroid = new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        new VisualState { Name = "Normal" },
                        new VisualState
                        {
                            Name = "Focused",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryFocusedBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryFocusedBorderBrush") },
                                new Setter { Property = RadNumericInput.BorderThicknessProperty, Value = new Thickness(0, 0, 0, 2) },
                            }
                        },
                        new VisualState { Name = "ReadOnly" },
                        new VisualState
                        {
                            Name = "ReadOnlyFocused",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryFocusedBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryReadOnlyFocusedBorderBrush") },
                                new Setter { Property = RadNumericInput.BorderThicknessProperty, Value = new Thickness(0, 0, 0, 2) },
                            }
                        },
                        new VisualState
                        {
                            Name = "Disabled",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryDisabledBorderBrush") },
                            }
                        },
                    }
                },
            };
            Add("RadNumericInput_VisualStates_Android", visualStatesAndroid);

            var visualStatesIOS = new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        new VisualState { Name = "Normal" },
                        new VisualState
                        {
                            Name = "Focused",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryFocusedBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryFocusedBorderBrush") },
                            }
                        },
                        new VisualState { Name = "ReadOnly" },
                        new VisualState
                        {
                            Name = "ReadOnlyFocused",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryFocusedBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryReadOnlyFocusedBorderBrush") },
                            }
                        },
                        new VisualState
                        {
                            Name = "Disabled",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryDisabledBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryDisabledBorderBrush") },
                            }
                        },
                    }
                },
            };
            Add("RadNumericInput_VisualStates_iOS", visualStatesIOS);

            var visualStatesMacCatalyst = new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        new VisualState { Name = "Normal" },
                        new VisualState { Name = "MouseOver" },
                        new VisualState
                        {
                            Name = "Focused",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryFocusedBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryFocusedBorderBrush") },
                                new Setter { Property = RadNumericInput.BorderThicknessProperty, Value = new Thickness(3) },
                            }
                        },
                        new VisualState { Name = "ReadOnly" },
                        new VisualState { Name = "ReadOnlyMouseOver" },
                        new VisualState
                        {
                            Name = "ReadOnlyFocused",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryFocusedBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryReadOnlyFocusedBorderBrush") },
                                new Setter { Property = RadNumericInput.BorderThicknessProperty, Value = new Thickness(3) },
                            }
                        },
                        new VisualState
                        {
                            Name = "Disabled",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryDisabledBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryDisabledBorderBrush") },
                            }
                        },
                    }
                },
            };
            Add("RadNumericInput_VisualStates_MacCatalyst", visualStatesMacCatalyst);

            var visualStatesWinUI = new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        new VisualState { Name = "Normal" },
                        new VisualState
                        {
                            Name = "MouseOver",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadBaseHoverColor") },
                            }
                        },
                        new VisualState
                        {
                            Name = "Focused",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryFocusedBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryFocusedBorderBrush") },
                                new Setter { Property = RadNumericInput.BorderThicknessProperty, Value = new Thickness(1, 1, 1, 2) },
                            }
                        },
                        new VisualState
                        {
                            Name = "ReadOnly",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryReadOnlyBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("ReadOnlyBorderBrush") },
                            }
                        },
                        new VisualState
                        {
                            Name = "ReadOnlyMouseOver",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadBaseHoverColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("ReadOnlyBorderBrush") },
                            }
                        },
                        new VisualState
                        {
                            Name = "ReadOnlyFocused",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryFocusedBackgroundColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryReadOnlyFocusedBorderBrush") },
                                new Setter { Property = RadNumericInput.BorderThicknessProperty, Value = new Thickness(1, 1, 1, 2) },
                            }
                        },
                        new VisualState
                        {
                            Name = "Disabled",
                            Setters =
                            {
                                new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadBaseActiveColor") },
                                new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryDisabledBorderBrush") },
                            }
                        },
                    }
                },
            };
            Add("RadNumericInput_VisualStates_WinUI", visualStatesWinUI);

            var radNumericInputStyle = new Style(typeof(RadNumericInput))
            {
                Setters =
                {
                    new Setter
                    {
                        Property = RadCompositeContentView.ControlTemplateProperty,
                        Value = PlatformValue(this["RadNumericInput_ControlTemplate"], winUI: this["RadNumericInput_ControlTemplate_WinUI"])
                    },
                    new Setter { Property = RadNumericInput.BackgroundColorProperty, Value = new DynamicResource("RadEntryBackgroundColor") },
                    new Setter { Property = RadNumericInput.BorderBrushProperty, Value = new DynamicResource("RadEntryBorderBrush") },
                    new Setter { Property = RadNumericInput.BorderThicknessProperty, Value = PlatformValue(new Thickness(1), android: new Thickness(0, 0, 0, 1)) },
                    new Setter
                    {
                        Property = RadNumericInput.CornerRadiusProperty,
                        Value = PlatformValue(
                            android: new Thickness(4, 4, 0, 0),
                            iOS: new Thickness(10),
                            macCatalyst: new Thickness(0),
                            winUI: new Thickness(4))
                    },
                    new Setter { Property = RadNumericInput.TextInputStyleProperty, Value = this["NumericInputTextInputStyle"] },
                    new Setter
                    {
                        Property = RadNumericInput.IncreaseButtonStyleProperty,
                        Value = PlatformValue(
                            this["IncreaseButtonStyle_Android_iOS"],
                            macCatalyst: this["IncreaseButtonStyle_MacCatalyst"],
                            winUI: this["IncreaseButtonStyle_WinUI"])
                    },
                    new Setter
                    {
                        Property = RadNumericInput.DecreaseButtonStyleProperty,
                        Value = PlatformValue(
                            this["DecreaseButtonStyle_Android_iOS"],
                            macCatalyst: this["DecreaseButtonStyle_MacCatalyst"],
                            winUI: this["DecreaseButtonStyle_WinUI"])
                    },
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = PlatformValue(
                            android: this["RadNumericInput_VisualStates_Android"],
                            iOS: this["RadNumericInput_VisualStates_iOS"],
                            macCatalyst: this["RadNumericInput_VisualStates_MacCatalyst"],
                            winUI: this["RadNumericInput_VisualStates_WinUI"])
                    },
                }
            };
            Add("RadNumericInputStyle", radNumericInputStyle);

            var implicitNumericInputStyle = new Style(typeof(RadNumericInput))
            {
                BasedOn = (Style)this["RadNumericInputStyle"]
            };
            Add(implicitNumericInputStyle);
        }

        private static Binding TemplatedParentBinding(string path)
        {
            return new Binding(path, source: RelativeBindingSource.TemplatedParent);
        }

        /// <summary>
        /// Returns the current platform's argument if it is non-null, otherwise defaultValue. For
        /// example, PlatformValue(44d, iOS: 45d) gives 45 on iOS and 44 on Android; with no default
        /// and no match, it returns null.
        /// </summary>
        private static object PlatformValue(object defaultValue = null, object android = null, object iOS = null, object macCatalyst = null, object winUI = null)
        {
            var platform = DeviceInfo.Current.Platform;
            if (platform == DevicePlatform.Android && android != null)
                return android;
            if (platform == DevicePlatform.iOS && iOS != null)
                return iOS;
            if (platform == DevicePlatform.MacCatalyst && macCatalyst != null)
                return macCatalyst;
            if (platform == DevicePlatform.WinUI && winUI != null)
                return winUI;
            return defaultValue;
        }
    }
}
