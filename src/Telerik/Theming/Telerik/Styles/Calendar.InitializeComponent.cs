/*
 * Builds calendar styles in code, chaining state variants through BasedOn into one style selector
 * shared by the day, month, year and decade views.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Calendar;

namespace Telerik.Theming.Telerik.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[XamlFilePath("TelerikTheming\\Styles\\Telerik\\Calendar.xaml")]
	public partial class Calendar : ResourceDictionary
	{
		/// <summary>
		/// Each style must be created before any later style, selector or setter references it, so
		/// the implicit style is added last.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private void InitializeComponent()
		{
			var headerLabelStyle = new Style(typeof(Label))
			{
				Setters =
				{
					new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") },
					new Setter { Property = Label.FontSizeProperty, Value = 14d },
				}
			};
			Add("CalendarHeaderLabelStyle", headerLabelStyle);

			var headerBorderStyle = new Style(typeof(global::Telerik.Maui.Controls.RadBorder))
			{
				Setters =
				{
					new Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, Value = new DynamicResource("RadBorderColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness(0d) },
					new Setter { Property = global::Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, Value = new global::Microsoft.Maui.Thickness(12d, 8d) },
					new Setter { Property = VisualElement.HeightRequestProperty, Value = 38d },
				}
			};
			Add("CalendarHeaderBorderStyle", headerBorderStyle);

			var dayNameLabelStyle = new Style(typeof(Label))
			{
				Setters =
				{
					new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadSubtleColor") },
					new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None },
				}
			};
			Add("CalendarDayNameLabelStyle", dayNameLabelStyle);

			var commonStates = new VisualStateGroup
			{
				Name = "CommonStates",
				States =
				{
					new VisualState
					{
						Name = "Normal",
						Setters = { new Setter { Property = VisualElement.BackgroundProperty, Value = Brush.Transparent } }
					},
					new VisualState
					{
						Name = "PointerOver",
						Setters = { new Setter { Property = VisualElement.BackgroundProperty, Value = new DynamicResource("RadOnAppSurfaceColorAlpha4") } }
					},
					new VisualState
					{
						Name = "Pressed",
						Setters = { new Setter { Property = VisualElement.BackgroundProperty, Value = new DynamicResource("RadOnAppSurfaceColorAlpha16") } }
					},
					new VisualState
					{
						Name = "Disabled",
						Setters =
						{
							new Setter { Property = VisualElement.BackgroundProperty, Value = Brush.Transparent },
							new Setter { Property = VisualElement.OpacityProperty, Value = 0.6 },
						}
					},
				}
			};
			var navigateButtonStyle = new Style(typeof(Button))
			{
				Setters =
				{
					new Setter { Property = Button.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") },
					new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent },
					new Setter { Property = Button.BorderColorProperty, Value = Colors.Transparent },
					new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = new VisualStateGroupList { commonStates } },
				}
			};
			Add("CalendarNavigateToViewButtonStyle", navigateButtonStyle);

			var labelStyle = new Style(typeof(CalendarLabel))
			{
				Setters =
				{
					new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") },
					new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = global::Microsoft.Maui.TextAlignment.Center },
					new Setter { Property = CalendarLabel.VerticalTextAlignmentProperty, Value = global::Microsoft.Maui.TextAlignment.Center },
				}
			};
			Add("CalendarLabel_Style", labelStyle);

			var outOfScopeLabelStyle = new Style(typeof(CalendarLabel))
			{
				BasedOn = labelStyle,
				Setters = { new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("RadSubtleColor") } }
			};
			Add("CalendarLabel_OutOfScope_Style", outOfScopeLabelStyle);

			var disabledLabelStyle = new Style(typeof(CalendarLabel))
			{
				BasedOn = labelStyle,
				Setters = { new Setter { Property = VisualElement.OpacityProperty, Value = 0.6 } }
			};
			Add("CalendarLabel_Disabled_Style", disabledLabelStyle);

			var borderLabelBaseStyle = new Style(typeof(CalendarBorderLabel))
			{
				Setters =
				{
					new Setter { Property = CalendarBorderLabel.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") },
					new Setter { Property = CalendarBorderLabel.HorizontalTextAlignmentProperty, Value = global::Microsoft.Maui.TextAlignment.Center },
					new Setter { Property = CalendarBorderLabel.VerticalTextAlignmentProperty, Value = global::Microsoft.Maui.TextAlignment.Center },
				}
			};
			Add("CalendarBorderLabelBaseStyle", borderLabelBaseStyle);

			var mouseOverStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = borderLabelBaseStyle,
				Setters =
				{
					new Setter { Property = CalendarBorderLabel.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") },
					new Setter { Property = CalendarBorderLabel.BorderBackgroundColorProperty, Value = new DynamicResource("RadOnAppSurfaceColorAlpha8") },
				}
			};
			Add("CalendarBorderLabel_MouseOver_Style", mouseOverStyle);

			var selectedStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = borderLabelBaseStyle,
				Setters =
				{
					new Setter { Property = CalendarBorderLabel.BorderThicknessProperty, Value = 0d },
					new Setter { Property = CalendarBorderLabel.BorderBackgroundColorProperty, Value = new DynamicResource("RadPrimaryColor") },
					new Setter { Property = CalendarBorderLabel.TextColorProperty, Value = new DynamicResource("RadOnPrimaryColor") },
				}
			};
			Add("CalendarBorderLabel_Selected_Style", selectedStyle);

			var selectedMouseOverStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = selectedStyle,
				Setters = { new Setter { Property = CalendarBorderLabel.BorderBackgroundColorProperty, Value = new DynamicResource("RadPrimaryHoverColor") } }
			};
			Add("CalendarBorderLabel_Selected_MouseOver_Style", selectedMouseOverStyle);

			var rangeBaseStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = selectedStyle,
				Setters = { new Setter { Property = CalendarBorderLabel.SecondaryBorderBackgroundColorProperty, Value = new DynamicResource("RadPrimarySubtleHoverColor") } }
			};
			Add("CalendarBorderLabelRangeBaseStyle", rangeBaseStyle);

			var firstInRangeStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = rangeBaseStyle };
			Add("CalendarBorderLabel_FirstInRange_Style", firstInRangeStyle);

			var firstInRangeMouseOverStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = selectedMouseOverStyle,
				Setters = { new Setter { Property = CalendarBorderLabel.SecondaryBorderBackgroundColorProperty, Value = new DynamicResource("RadPrimarySubtleHoverColor") } }
			};
			Add("CalendarBorderLabel_FirstInRange_MouseOver_Style", firstInRangeMouseOverStyle);

			var middleInRangeStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = rangeBaseStyle,
				Setters =
				{
					new Setter { Property = CalendarBorderLabel.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") },
					new Setter { Property = CalendarBorderLabel.BorderBackgroundColorProperty, Value = Colors.Transparent },
					new Setter { Property = CalendarBorderLabel.BorderThicknessProperty, Value = 0d },
				}
			};
			Add("CalendarBorderLabel_MiddleInRange_Style", middleInRangeStyle);

			var middleInRangeMouseOverStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = mouseOverStyle,
				Setters =
				{
					new Setter { Property = CalendarBorderLabel.BorderBackgroundColorProperty, Value = new DynamicResource("RadPrimarySubtleActiveColor") },
					new Setter { Property = CalendarBorderLabel.SecondaryBorderBackgroundColorProperty, Value = new DynamicResource("RadPrimarySubtleHoverColor") },
				}
			};
			Add("CalendarBorderLabel_MiddleInRange_MouseOver_Style", middleInRangeMouseOverStyle);

			var lastInRangeStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = rangeBaseStyle };
			Add("CalendarBorderLabel_LastInRange_Style", lastInRangeStyle);

			var lastInRangeMouseOverStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = selectedMouseOverStyle,
				Setters = { new Setter { Property = CalendarBorderLabel.SecondaryBorderBackgroundColorProperty, Value = new DynamicResource("RadPrimarySubtleHoverColor") } }
			};
			Add("CalendarBorderLabel_LastInRange_MouseOver_Style", lastInRangeMouseOverStyle);

			var todayStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = borderLabelBaseStyle,
				Setters = { new Setter { Property = CalendarBorderLabel.TextColorProperty, Value = new DynamicResource("RadPrimaryColor") } }
			};
			Add("CalendarBorderLabel_Today_Style", todayStyle);

			var todayMouseOverStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = mouseOverStyle };
			Add("CalendarBorderLabel_Today_MouseOver_Style", todayMouseOverStyle);

			var todaySelectedStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = selectedStyle };
			Add("CalendarBorderLabel_Today_Selected_Style", todaySelectedStyle);

			var todaySelectedMouseOverStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = selectedMouseOverStyle };
			Add("CalendarBorderLabel_Today_SelectedMouseOver_Style", todaySelectedMouseOverStyle);

			var todayRangeBaseStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = todaySelectedStyle,
				Setters = { new Setter { Property = CalendarBorderLabel.SecondaryBorderBackgroundColorProperty, Value = new DynamicResource("RadPrimarySubtleHoverColor") } }
			};
			Add("CalendarBorderLabelTodayRangeBaseStyle", todayRangeBaseStyle);

			var todayRangeMouseOverBaseStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = todaySelectedMouseOverStyle,
				Setters = { new Setter { Property = CalendarBorderLabel.SecondaryBorderBackgroundColorProperty, Value = new DynamicResource("RadPrimarySubtleHoverColor") } }
			};
			Add("CalendarBorderLabelTodayRangeMouseOverBaseStyle", todayRangeMouseOverBaseStyle);

			var todayFirstInRangeStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = todayRangeBaseStyle };
			Add("CalendarBorderLabel_Today_FirstInRange_Style", todayFirstInRangeStyle);

			var todayFirstInRangeMouseOverStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = todayRangeMouseOverBaseStyle };
			Add("CalendarBorderLabel_Today_FirstInRange_MouseOver_Style", todayFirstInRangeMouseOverStyle);

			var todayMiddleInRangeStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = todayRangeBaseStyle,
				Setters =
				{
					new Setter { Property = CalendarBorderLabel.TextColorProperty, Value = new DynamicResource("RadPrimaryColor") },
					new Setter { Property = CalendarBorderLabel.BorderBackgroundColorProperty, Value = Colors.Transparent },
				}
			};
			Add("CalendarBorderLabel_Today_MiddleInRange_Style", todayMiddleInRangeStyle);

			var todayMiddleInRangeMouseOverStyle = new Style(typeof(CalendarBorderLabel))
			{
				BasedOn = middleInRangeMouseOverStyle,
				Setters = { new Setter { Property = CalendarBorderLabel.TextColorProperty, Value = new DynamicResource("RadPrimaryColor") } }
			};
			Add("CalendarBorderLabel_Today_MiddleInRange_MouseOver_Style", todayMiddleInRangeMouseOverStyle);

			var todayLastInRangeStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = todayRangeBaseStyle };
			Add("CalendarBorderLabel_Today_LastInRange_Style", todayLastInRangeStyle);

			var todayLastInRangeMouseOverStyle = new Style(typeof(CalendarBorderLabel)) { BasedOn = todayRangeMouseOverBaseStyle };
			Add("CalendarBorderLabel_Today_LastInRange_MouseOver_Style", todayLastInRangeMouseOverStyle);

			var styleSelector = new CalendarStyleSelector
			{
				NormalLabelStyle = labelStyle,
				OutOfScopeLabelStyle = outOfScopeLabelStyle,
				DisabledLabelStyle = disabledLabelStyle,
				MouseOverBorderStyle = mouseOverStyle,
				SelectedBorderStyle = selectedStyle,
				SelectedMouseOverBorderStyle = selectedMouseOverStyle,
				FirstInRangeBorderStyle = firstInRangeStyle,
				FirstInRangeMouseOverBorderStyle = firstInRangeMouseOverStyle,
				MiddleInRangeBorderStyle = middleInRangeStyle,
				MiddleInRangeMouseOverBorderStyle = middleInRangeMouseOverStyle,
				LastInRangeBorderStyle = lastInRangeStyle,
				LastInRangeMouseOverBorderStyle = lastInRangeMouseOverStyle,
				TodayBorderStyle = todayStyle,
				TodayMouseOverBorderStyle = todayMouseOverStyle,
				TodaySelectedBorderStyle = todaySelectedStyle,
				TodaySelectedMouseOverBorderStyle = todaySelectedMouseOverStyle,
				TodayFirstInRangeBorderStyle = todayFirstInRangeStyle,
				TodayFirstInRangeMouseOverBorderStyle = todayFirstInRangeMouseOverStyle,
				TodayMiddleInRangeBorderStyle = todayMiddleInRangeStyle,
				TodayMiddleInRangeMouseOverBorderStyle = todayMiddleInRangeMouseOverStyle,
				TodayLastInRangeBorderStyle = todayLastInRangeStyle,
				TodayLastInRangeMouseOverBorderStyle = todayLastInRangeMouseOverStyle,
			};
			Add("CalendarStyleSelector", styleSelector);

			var calendarStyle = new Style(typeof(global::Telerik.Maui.Controls.RadCalendar))
			{
				Setters =
				{
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.BackgroundColorProperty, Value = new DynamicResource("RadAppSurfaceColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, Value = new DynamicResource("RadBorderColor") },
					new Setter { Property = global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, Value = new global::Microsoft.Maui.Thickness(1d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty, Value = new global::Microsoft.Maui.Thickness(0d) },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.HeaderLabelStyleProperty, Value = headerLabelStyle },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.HeaderBorderStyleProperty, Value = headerBorderStyle },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.DayNameLabelStyleProperty, Value = dayNameLabelStyle },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.NavigateToPreviousViewButtonStyleProperty, Value = navigateButtonStyle },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.NavigateToNextViewButtonStyleProperty, Value = navigateButtonStyle },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.DayStyleSelectorProperty, Value = styleSelector },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.MonthStyleSelectorProperty, Value = styleSelector },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.YearStyleSelectorProperty, Value = styleSelector },
					new Setter { Property = global::Telerik.Maui.Controls.RadCalendar.DecadeStyleSelectorProperty, Value = styleSelector },
				}
			};
			Add("RadCalendarStyle", calendarStyle);

			var implicitCalendarStyle = new Style(typeof(global::Telerik.Maui.Controls.RadCalendar))
			{
				BasedOn = calendarStyle,
				ApplyToDerivedTypes = true,
			};
			Add(implicitCalendarStyle);
		}
	}
}
