/*
 * Fills the combo box theme dictionary with keyed button, text input and combo box styles, plus
 * data templates that load lazily. Outline and flat variants extend the default styles through
 * BasedOn, and a keyless style applies the default implicitly to RadComboBox. Each object is built
 * before any style that references it.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles
{
    public partial class ComboBox : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
            var clearButtonStyle = new Style(typeof(RadTemplatedButton))
            {
                Setters =
                {
                    CreateSetter(RadTemplatedButton.FontFamilyProperty, TelerikFont.Name),
                    CreateSetter(RadTemplatedButton.FontSizeProperty, 12d),
                    CreateSetter(RadTemplatedButton.ContentProperty, "\uE84E"),
                    CreateDynamicSetter(RadTemplatedButton.TextColorProperty, "RadOnAppSurfaceColorAlpha50"),
                    CreateSetter(RadButtonBase.BackgroundProperty, Brush.Transparent),
                    CreateSetter(RadButtonBase.BorderThicknessProperty, new Thickness(0d)),
                    CreateSetter(RadButtonBase.PaddingProperty, new Thickness(0d)),
                    CreateSetter(View.MarginProperty, new Thickness(0d, 0d, 4d, 0d)),
                    CreateSetter(VisualElement.WidthRequestProperty, 20d),
                    CreateSetter(VisualElement.HeightRequestProperty, 20d),
                    CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.Center),
                    CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Center),
                    CreateSetter(VisualStateManager.VisualStateGroupsProperty, new VisualStateGroupList
                    {
                        new VisualStateGroup
                        {
                            Name = "CommonStates",
                            States =
                            {
                                new VisualState
                                {
                                    Name = "Normal",
                                    Setters = { CreateDynamicSetter(RadTemplatedButton.TextColorProperty, "RadOnAppSurfaceColorAlpha50") }
                                },
                                new VisualState
                                {
                                    Name = "PointerOver",
                                    Setters = { CreateDynamicSetter(RadTemplatedButton.TextColorProperty, "RadOnAppSurfaceColor") }
                                },
                                new VisualState
                                {
                                    Name = "Pressed",
                                    Setters = { CreateDynamicSetter(RadTemplatedButton.TextColorProperty, "RadOnAppSurfaceColor") }
                                },
                                new VisualState
                                {
                                    Name = "Disabled",
                                    Setters = { CreateDynamicSetter(RadTemplatedButton.TextColorProperty, "RadOnAppSurfaceColorAlpha50") }
                                }
                            }
                        }
                    })
                }
            };
            this.Add("ComboBoxClearButtonStyle", clearButtonStyle);

            var tokenClearButtonStyle = new Style(typeof(RadTemplatedButton))
            {
                Setters =
                {
                    CreateSetter(RadTemplatedButton.FontFamilyProperty, TelerikFont.Name),
                    CreateSetter(RadTemplatedButton.FontSizeProperty, 12d),
                    CreateSetter(RadTemplatedButton.ContentProperty, TelerikFont.IconCancel2),
                    CreateDynamicSetter(RadTemplatedButton.TextColorProperty, "RadOnAppSurfaceColor"),
                    CreateSetter(RadButtonBase.BackgroundProperty, Brush.Transparent),
                    CreateSetter(RadButtonBase.BorderThicknessProperty, new Thickness(0d)),
                    CreateSetter(RadButtonBase.PaddingProperty, new Thickness(0d)),
                    CreateSetter(VisualElement.WidthRequestProperty, 16d),
                    CreateSetter(VisualElement.HeightRequestProperty, 16d),
                    CreateSetter(View.HorizontalOptionsProperty, LayoutOptions.Center),
                    CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Center),
                    CreateSetter(VisualStateManager.VisualStateGroupsProperty, new VisualStateGroupList
                    {
                        new VisualStateGroup
                        {
                            Name = "CommonStates",
                            States =
                            {
                                new VisualState { Name = "Normal" },
                                new VisualState { Name = "PointerOver" },
                                new VisualState { Name = "Pressed" },
                                new VisualState { Name = "Disabled" }
                            }
                        }
                    })
                }
            };
            this.Add("ComboBoxTokenClearButtonStyle", tokenClearButtonStyle);

            var showMoreTemplate = new DataTemplate();
            showMoreTemplate.LoadTemplate = new ShowMoreTemplate { root = this, parentValues = new object[] { showMoreTemplate, this } }.LoadDataTemplate;
            this.Add("ComboBoxShowMoreTemplate", showMoreTemplate);

            var outlineShowMoreTemplate = new DataTemplate();
            outlineShowMoreTemplate.LoadTemplate = new OutlineShowMoreTemplate { root = this, parentValues = new object[] { outlineShowMoreTemplate, this } }.LoadDataTemplate;
            this.Add("OutlineComboBoxShowMoreTemplate", outlineShowMoreTemplate);

            var tokenTemplate = new DataTemplate();
            tokenTemplate.LoadTemplate = new TokenTemplate { root = this, parentValues = new object[] { tokenTemplate, this } }.LoadDataTemplate;
            this.Add("ComboBoxTokenTemplate", tokenTemplate);

            var outlineTokenTemplate = new DataTemplate();
            outlineTokenTemplate.LoadTemplate = new OutlineTokenTemplate { root = this, parentValues = new object[] { outlineTokenTemplate, this } }.LoadDataTemplate;
            this.Add("OutlineComboBoxTokenTemplate", outlineTokenTemplate);

            var dropDownItemTemplate = new DataTemplate();
            dropDownItemTemplate.LoadTemplate = new DropDownItemTemplate { root = this, parentValues = new object[] { dropDownItemTemplate, this } }.LoadDataTemplate;
            this.Add("ComboBoxDropDownItemTemplate", dropDownItemTemplate);

            var selectedDropDownItemTemplate = new DataTemplate();
            selectedDropDownItemTemplate.LoadTemplate = new SelectedDropDownItemTemplate { root = this, parentValues = new object[] { selectedDropDownItemTemplate, this } }.LoadDataTemplate;
            this.Add("ComboBoxSelectedDropDownItemTemplate", selectedDropDownItemTemplate);

            var noResultsTemplate = new DataTemplate();
            noResultsTemplate.LoadTemplate = new NoResultsTemplate { root = this, parentValues = new object[] { noResultsTemplate, this } }.LoadDataTemplate;
            this.Add("ComboBoxNoResultsTemplate", noResultsTemplate);

            var textInputStyle = new Style(typeof(RadTextInput))
            {
                Setters =
                {
                    CreateSetter(RadTextInput.MinimumHeightRequestProperty, DeviceInfo.Platform == DevicePlatform.iOS ? 19d : 0d),
                    CreateSetter(RadTextInput.PaddingProperty, ForPlatform(
                        new Thickness(9d, 12d),
                        new Thickness(9d, 11.5d),
                        new Thickness(9d, 5.75d),
                        new Thickness(9d, 4.5d),
                        RadTextInput.PaddingProperty.DefaultValue))
                }
            };
            this.Add("ComboBoxTextInputStyle", textInputStyle);

            var dropDownButtonStyle = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = (Style)GetStaticResource("RadTemplatedButtonStyle"),
                Setters =
                {
                    CreateSetter(RadTemplatedButton.FontFamilyProperty, TelerikFont.Name),
                    CreateSetter(RadTemplatedButton.FontSizeProperty, 12d),
                    CreateSetter(RadTemplatedButton.ContentProperty, TelerikFont.IconDownDir),
                    CreateSetter(RadButtonBase.BorderThicknessProperty, new Thickness(1d, 0d, 0d, 0d)),
                    CreateSetter(RadButtonBase.CornerRadiusProperty, new CornerRadius(0d)),
                    CreateSetter(RadButtonBase.PaddingProperty, new Thickness(0d)),
                    CreateSetter(VisualElement.MinimumWidthRequestProperty, ForPlatform(
                        32d,
                        32d,
                        28d,
                        28d,
                        VisualElement.MinimumWidthRequestProperty.DefaultValue)),
                    CreateSetter(VisualElement.WidthRequestProperty, double.NaN),
                    CreateSetter(VisualElement.HeightRequestProperty, double.NaN),
                    CreateSetter(View.VerticalOptionsProperty, LayoutOptions.Fill)
                }
            };
            this.Add("ComboBoxDropDownButtonStyle", dropDownButtonStyle);

            var outlineDropDownButtonStyle = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = dropDownButtonStyle,
                Setters =
                {
                    CreateSetter(RadButtonBase.BackgroundProperty, Brush.Transparent),
                    CreateDynamicSetter(RadButtonBase.BorderBrushProperty, "RadOnAppSurfaceColorAlpha50")
                }
            };
            this.Add("OutlineComboBoxDropDownButtonStyle", outlineDropDownButtonStyle);

            var flatDropDownButtonStyle = new Style(typeof(RadTemplatedButton))
            {
                BasedOn = dropDownButtonStyle,
                Setters =
                {
                    CreateSetter(RadButtonBase.BackgroundProperty, Brush.Transparent),
                    CreateSetter(RadButtonBase.BorderThicknessProperty, new Thickness(0d))
                }
            };
            this.Add("FlatComboBoxDropDownButtonStyle", flatDropDownButtonStyle);

            var comboBoxStyle = new Style(typeof(RadComboBox))
            {
                ApplyToDerivedTypes = true,
                Setters =
                {
                    CreateSetter(RadComboBox.FontSizeProperty, 14d),
                    CreateDynamicSetter(RadComboBox.PlaceholderColorProperty, "RadSubtleColor"),
                    CreateDynamicSetter(RadComboBox.TextColorProperty, "RadOnAppSurfaceColor"),
                    CreateDynamicSetter(RadComboBox.BackgroundColorProperty, "RadAppSurfaceColor"),
                    CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadBorderColor"),
                    CreateSetter(RadBorder.BorderThicknessProperty, new Thickness(1d)),
                    CreateSetter(RadBorder.CornerRadiusProperty, new Thickness(4d)),
                    CreateSetter(RadComboBox.TextInputStyleProperty, textInputStyle),
                    CreateSetter(RadComboBox.ClearButtonStyleProperty, clearButtonStyle),
                    CreateSetter(RadComboBox.DropDownButtonStyleProperty, dropDownButtonStyle),
                    CreateDynamicSetter(RadComboBox.DropDownBackgroundColorProperty, "RadAppSurfaceColor"),
                    CreateDynamicSetter(RadComboBox.DropDownBorderColorProperty, "RadBorderColor"),
                    CreateSetter(RadComboBox.DropDownCornerRadiusProperty, new Thickness(0d)),
                    CreateSetter(RadComboBox.DropDownBorderThicknessProperty, new Thickness(1d)),
                    CreateDynamicSetter(RadComboBox.HighlightTextColorProperty, "RadPrimaryColor"),
                    CreateSetter(RadComboBox.ItemTemplateProperty, dropDownItemTemplate),
                    CreateSetter(RadComboBox.SelectedItemTemplateProperty, selectedDropDownItemTemplate),
                    CreateSetter(RadComboBox.TokenTemplateProperty, tokenTemplate),
                    CreateSetter(RadComboBox.ShowMoreTemplateProperty, showMoreTemplate),
                    CreateSetter(RadComboBox.NoResultsTemplateProperty, noResultsTemplate),
                    CreateSetter(VisualStateManager.VisualStateGroupsProperty, new VisualStateGroupList
                    {
                        new VisualStateGroup
                        {
                            Name = "CommonStates",
                            States =
                            {
                                new VisualState
                                {
                                    Name = "Normal",
                                    Setters = { CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadBorderColor") }
                                },
                                new VisualState
                                {
                                    Name = "MouseOver",
                                    Setters = { CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadBorderAltColor") }
                                },
                                new VisualState
                                {
                                    Name = "Focused",
                                    Setters = { CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadBorderColor") }
                                },
                                new VisualState
                                {
                                    Name = "Disabled",
                                    Setters =
                                    {
                                        CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadBorderColor"),
                                        CreateSetter(VisualElement.OpacityProperty, 0.6)
                                    }
                                }
                            }
                        }
                    })
                }
            };
            this.Add("RadComboBoxStyle", comboBoxStyle);

            this.Add(new Style(typeof(RadComboBox))
            {
                BasedOn = comboBoxStyle
            });

            var outlineComboBoxStyle = new Style(typeof(RadComboBox))
            {
                BasedOn = comboBoxStyle,
                Setters =
                {
                    CreateSetter(RadComboBox.BackgroundColorProperty, Colors.Transparent),
                    CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadOnAppSurfaceColorAlpha50"),
                    CreateSetter(RadComboBox.DropDownButtonStyleProperty, outlineDropDownButtonStyle),
                    CreateSetter(RadComboBox.TokenTemplateProperty, outlineTokenTemplate),
                    CreateSetter(RadComboBox.ShowMoreTemplateProperty, outlineShowMoreTemplate),
                    CreateSetter(VisualStateManager.VisualStateGroupsProperty, new VisualStateGroupList
                    {
                        new VisualStateGroup
                        {
                            Name = "CommonStates",
                            States =
                            {
                                new VisualState
                                {
                                    Name = "Normal",
                                    Setters = { CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadOnAppSurfaceColorAlpha50") }
                                },
                                new VisualState
                                {
                                    Name = "MouseOver",
                                    Setters = { CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadOnAppSurfaceColorAlpha80") }
                                },
                                new VisualState
                                {
                                    Name = "Focused",
                                    Setters = { CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadOnAppSurfaceColorAlpha50") }
                                },
                                new VisualState
                                {
                                    Name = "Disabled",
                                    Setters =
                                    {
                                        CreateDynamicSetter(RadComboBox.BorderBrushProperty, "RadOnAppSurfaceColorAlpha50"),
                                        CreateSetter(VisualElement.OpacityProperty, 0.6)
                                    }
                                }
                            }
                        }
                    })
                }
            };
            this.Add("RadOutlineComboBoxStyle", outlineComboBoxStyle);

            var flatComboBoxStyle = new Style(typeof(RadComboBox))
            {
                BasedOn = comboBoxStyle,
                Setters =
                {
                    CreateSetter(RadComboBox.BackgroundColorProperty, Colors.Transparent),
                    CreateSetter(RadBorder.BorderThicknessProperty, new Thickness(0d, 0d, 0d, 1d)),
                    CreateSetter(RadBorder.CornerRadiusProperty, new Thickness(4d, 4d, 0d, 0d)),
                    CreateSetter(RadComboBox.DropDownButtonStyleProperty, flatDropDownButtonStyle)
                }
            };
            this.Add("RadFlatComboBoxStyle", flatComboBoxStyle);
        }

        private static Setter CreateSetter(BindableProperty property, object value)
        {
            return new Setter { Property = property, Value = value };
        }

        private static Setter CreateDynamicSetter(BindableProperty property, string key)
        {
            // DynamicResource keeps only the key, so the setter follows later changes to that
            // theme resource.
            return new Setter { Property = property, Value = new DynamicResource(key) };
        }

        /// <summary>
        /// For example, on WinUI the drop-down button's minimum width gets 28, while an unlisted
        /// platform gets the property's default.
        /// </summary>
        private static object ForPlatform(object android, object iOS, object macCatalyst, object winUI, object other)
        {
            var platform = DeviceInfo.Platform;
            if (platform == DevicePlatform.Android)
                return android;
            if (platform == DevicePlatform.iOS)
                return iOS;
            if (platform == DevicePlatform.MacCatalyst)
                return macCatalyst;
            if (platform == DevicePlatform.WinUI)
                return winUI;
            return other;
        }

        /// <summary>
        /// Searches this dictionary first, then the application's resources. A missing key throws,
        /// so RadTemplatedButtonStyle must already exist when InitializeComponent runs.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (this.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
