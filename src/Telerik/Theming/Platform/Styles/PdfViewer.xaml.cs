/*
 * Fills a resource dictionary with PDF viewer shadows, converters, templates and styles, choosing
 * values per platform from DeviceInfo.Platform.
 */
#pragma warning disable
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.PdfViewer;

namespace Telerik.Theming.Platform.Styles
{
	public partial class PdfViewer : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		/// <summary>
		/// Entries are added in dependency order, because each BasedOn or resource lookup needs its
		/// key already added here or present in the application resources.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode ("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private void InitializeComponent()
		{
			var platform = DeviceInfo.Platform;
			var isAndroid = platform == DevicePlatform.Android;
			var isIOS = platform == DevicePlatform.iOS;
			var isMacCatalyst = platform == DevicePlatform.MacCatalyst;
			var isWinUI = platform == DevicePlatform.WinUI;

			// ColorToRadBrushConverter
			this.Add("ColorToRadBrushConverter", new ColorToRadBrushConverter());

			// PdfViewerSearchContentViewShadow
			var searchContentViewShadow = new global::Microsoft.Maui.Controls.Shadow();
			searchContentViewShadow.Offset = isWinUI ? new Point(0, 4) : isMacCatalyst ? new Point(0, 2) : new Point(0, 0);
			searchContentViewShadow.Radius = isWinUI ? 8f : isMacCatalyst ? 4f : 0f;
			searchContentViewShadow.Brush = isWinUI
				? new SolidColorBrush(Color.FromArgb("#24000000"))
				: isMacCatalyst ? new SolidColorBrush(Color.FromArgb("#26000000")) : new SolidColorBrush(Colors.Transparent);
			this.Add("PdfViewerSearchContentViewShadow", searchContentViewShadow);

			// PdfViewerSearchToastShadow
			var searchToastShadow = new global::Microsoft.Maui.Controls.Shadow();
			searchToastShadow.Offset = isWinUI ? new Point(0, 4) : new Point(0, 0);
			searchToastShadow.Radius = isWinUI ? 8f : isMacCatalyst ? 2f : 0f;
			searchToastShadow.Brush = isWinUI
				? new SolidColorBrush(Color.FromArgb("#24000000"))
				: isMacCatalyst ? new SolidColorBrush(Color.FromArgb("#80000000")) : new SolidColorBrush(Colors.Transparent);
			this.Add("PdfViewerSearchToastShadow", searchToastShadow);

			// PdfViewerSelectionMenuShadow
			var selectionMenuShadow = new global::Microsoft.Maui.Controls.Shadow();
			selectionMenuShadow.Offset = isWinUI ? new Point(0, 4) : isMacCatalyst ? new Point(0, 2) : new Point(0, 3);
			selectionMenuShadow.Radius = isMacCatalyst ? 4f : 8f;
			selectionMenuShadow.Brush = isWinUI
				? new SolidColorBrush(Color.FromArgb("#24000000"))
				: new SolidColorBrush(Color.FromArgb("#26000000"));
			this.Add("PdfViewerSelectionMenuShadow", selectionMenuShadow);

			// GridRowConverter
			var gridRowConverter = new DictionaryConverter();
			gridRowConverter.FallbackValue = "2";
			gridRowConverter.Dictionary.Add(new DictionaryConverterItem { Key = PdfViewerSelectionMenuArrowPosition.Down, Value = "0" });
			this.Add("GridRowConverter", gridRowConverter);

			// RotationConverter
			var rotationConverter = new DictionaryConverter();
			rotationConverter.FallbackValue = 0d;
			rotationConverter.Dictionary.Add(new DictionaryConverterItem { Key = PdfViewerSelectionMenuArrowPosition.Down, Value = 180d });
			this.Add("RotationConverter", rotationConverter);

			// PdfViewerSelectionMenuControlTemplateMobile
			var selectionMenuControlTemplateMobile = new ControlTemplate();
			var selectionMenuMobileLoader = new SelectionMenuMobileTemplateLoader();
			selectionMenuMobileLoader.parentValues = new object[] { selectionMenuControlTemplateMobile, this };
			selectionMenuMobileLoader.root = this;
			selectionMenuControlTemplateMobile.LoadTemplate = selectionMenuMobileLoader.LoadDataTemplate;
			this.Add("PdfViewerSelectionMenuControlTemplateMobile", selectionMenuControlTemplateMobile);

			// PdfViewerSelectionMenuControlTemplateDesktop
			var selectionMenuControlTemplateDesktop = new ControlTemplate();
			var selectionMenuDesktopLoader = new SelectionMenuDesktopTemplateLoader();
			selectionMenuDesktopLoader.parentValues = new object[] { selectionMenuControlTemplateDesktop, this };
			selectionMenuDesktopLoader.root = this;
			selectionMenuControlTemplateDesktop.LoadTemplate = selectionMenuDesktopLoader.LoadDataTemplate;
			this.Add("PdfViewerSelectionMenuControlTemplateDesktop", selectionMenuControlTemplateDesktop);

			// SelectionMenuButtonToolbarItemViewStyle
			var selectionMenuButtonStyle = new Style(typeof(PdfViewerSelectionMenuButtonToolbarItemView));
			selectionMenuButtonStyle.BasedOn = (Style)GetStaticResource("ButtonToolbarItemViewStyle");
			selectionMenuButtonStyle.Setters.Add(new Setter { Property = LabelToolbarItemView.DisplayOptionsProperty, Value = ToolbarItemDisplayOptions.Text });
			selectionMenuButtonStyle.Setters.Add(new Setter
			{
				Property = RadBorderContentView.BackgroundColorProperty,
				Value = new Binding("Fill", source: RelativeBindingSource.TemplatedParent)
			});
			selectionMenuButtonStyle.Setters.Add(new Setter
			{
				Property = RadBorderContentView.ContentPaddingProperty,
				Value = isWinUI ? new Thickness(12, 0, 4, 0) : isMacCatalyst ? new Thickness(12, 0, 6, 0) : new Thickness(16, 0)
			});
			selectionMenuButtonStyle.Setters.Add(new Setter
			{
				Property = VisualElement.MinimumHeightRequestProperty,
				Value = isAndroid ? 48d : isMacCatalyst ? 24d : (isIOS || isWinUI) ? 40d : (double)VisualElement.MinimumHeightRequestProperty.DefaultValue
			});
			selectionMenuButtonStyle.Setters.Add(new Setter
			{
				Property = LabelToolbarItemView.HorizontalTextAlignmentProperty,
				Value = (isAndroid || isIOS) ? TextAlignment.Center : TextAlignment.Start
			});
			var commonStates = new VisualStateGroup { Name = "CommonStates" };
			commonStates.States.Add(new VisualState { Name = "Normal" });
			var pointerOverState = new VisualState { Name = "PointerOver" };
			pointerOverState.Setters.Add(new Setter { Property = LabelToolbarItemView.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
			pointerOverState.Setters.Add(new Setter { Property = RadBorderContentView.BackgroundColorProperty, Value = new DynamicResource("RadPdfViewerSelectionMenuButtonPointerOverBackgroundColor") });
			commonStates.States.Add(pointerOverState);
			var visualStateGroups = new VisualStateGroupList();
			visualStateGroups.Add(commonStates);
			selectionMenuButtonStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = visualStateGroups });
			this.Add("SelectionMenuButtonToolbarItemViewStyle", selectionMenuButtonStyle);

			var selectionMenuButtonImplicitStyle = new Style(typeof(PdfViewerSelectionMenuButtonToolbarItemView));
			selectionMenuButtonImplicitStyle.BasedOn = (Style)GetStaticResource("SelectionMenuButtonToolbarItemViewStyle");
			this.Add(selectionMenuButtonImplicitStyle);

			// PdfViewerNavigateToPageToolbarItemViewEntryStyle
			var navigateToPageEntryStyle = new Style(typeof(RadEntry));
			navigateToPageEntryStyle.BasedOn = (Style)GetStaticResource("RadEntryStyle");
			navigateToPageEntryStyle.Setters.Add(new Setter { Property = RadEntry.KeyboardProperty, Value = Keyboard.Numeric });
			navigateToPageEntryStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = isWinUI ? 64d : 40d });
			navigateToPageEntryStyle.Setters.Add(new Setter { Property = RadEntry.ReserveSpaceForErrorViewProperty, Value = false });
			navigateToPageEntryStyle.Setters.Add(new Setter { Property = RadEntry.ClearButtonVisibilityProperty, Value = ClearButtonVisibility.Never });
			navigateToPageEntryStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			navigateToPageEntryStyle.Setters.Add(new Setter { Property = RadEntry.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
			this.Add("PdfViewerNavigateToPageToolbarItemViewEntryStyle", navigateToPageEntryStyle);

			// PdfViewerNavigateToPageToolbarItemViewControlTemplate
			var navigateToPageControlTemplate = new ControlTemplate();
			var navigateToPageLoader = new NavigateToPageTemplateLoader();
			navigateToPageLoader.parentValues = new object[] { navigateToPageControlTemplate, this };
			navigateToPageLoader.root = this;
			navigateToPageControlTemplate.LoadTemplate = navigateToPageLoader.LoadDataTemplate;
			this.Add("PdfViewerNavigateToPageToolbarItemViewControlTemplate", navigateToPageControlTemplate);

			// PdfViewerNavigateToPreviousSearchResultToolbarItemViewStyle
			var previousSearchResultStyle = new Style(typeof(PdfViewerNavigateToPreviousSearchResultToolbarItemView));
			previousSearchResultStyle.BasedOn = (Style)GetStaticResource("ButtonToolbarItemViewStyle");
			previousSearchResultStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
			previousSearchResultStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			this.Add("PdfViewerNavigateToPreviousSearchResultToolbarItemViewStyle", previousSearchResultStyle);

			var previousSearchResultImplicitStyle = new Style(typeof(PdfViewerNavigateToPreviousSearchResultToolbarItemView));
			previousSearchResultImplicitStyle.BasedOn = (Style)GetStaticResource("PdfViewerNavigateToPreviousSearchResultToolbarItemViewStyle");
			this.Add(previousSearchResultImplicitStyle);

			// PdfViewerNavigateToNextSearchResultToolbarItemViewStyle
			var nextSearchResultStyle = new Style(typeof(PdfViewerNavigateToNextSearchResultToolbarItemView));
			nextSearchResultStyle.BasedOn = (Style)GetStaticResource("ButtonToolbarItemViewStyle");
			nextSearchResultStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
			nextSearchResultStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			this.Add("PdfViewerNavigateToNextSearchResultToolbarItemViewStyle", nextSearchResultStyle);

			var nextSearchResultImplicitStyle = new Style(typeof(PdfViewerNavigateToNextSearchResultToolbarItemView));
			nextSearchResultImplicitStyle.BasedOn = (Style)GetStaticResource("PdfViewerNavigateToNextSearchResultToolbarItemViewStyle");
			this.Add(nextSearchResultImplicitStyle);

			// PdfViewerSearchBusyToolbarItemViewBusyIndicatorStyle
			var searchBusyIndicatorStyle = new Style(typeof(RadBusyIndicator));
			searchBusyIndicatorStyle.Setters.Add(new Setter { Property = RadBusyIndicator.AnimationContentColorProperty, Value = new DynamicResource("RadBusyIndicatorAnimationContentColor") });
			searchBusyIndicatorStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
			searchBusyIndicatorStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			this.Add("PdfViewerSearchBusyToolbarItemViewBusyIndicatorStyle", searchBusyIndicatorStyle);

			// PdfViewerSearchBusyIndicatorToolbarItemViewStyle
			var searchBusyIndicatorToolbarItemStyle = new Style(typeof(PdfViewerSearchBusyIndicatorToolbarItemView));
			searchBusyIndicatorToolbarItemStyle.BasedOn = (Style)GetStaticResource("BusyIndicatorToolbarItemViewStyle");
			searchBusyIndicatorToolbarItemStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
			searchBusyIndicatorToolbarItemStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			this.Add("PdfViewerSearchBusyIndicatorToolbarItemViewStyle", searchBusyIndicatorToolbarItemStyle);

			// PdfViewerSearchEntryToolbarItemViewEntryStyle
			var searchEntryStyle = new Style(typeof(RadEntry));
			searchEntryStyle.Setters.Add(new Setter { Property = RadEntry.ReturnTypeProperty, Value = ReturnType.Search });
			searchEntryStyle.Setters.Add(new Setter { Property = RadEntry.ClearButtonVisibilityProperty, Value = ClearButtonVisibility.WhileEditing });
			searchEntryStyle.Setters.Add(new Setter { Property = RadEntry.ReserveSpaceForErrorViewProperty, Value = false });
			searchEntryStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			this.Add("PdfViewerSearchEntryToolbarItemViewEntryStyle", searchEntryStyle);

			// PdfViewerSearchEntryToolbarItemViewEntryStyleDesktop
			var searchEntryStyleDesktop = new Style(typeof(RadEntry));
			searchEntryStyleDesktop.BasedOn = (Style)GetStaticResource("PdfViewerSearchEntryToolbarItemViewEntryStyle");
			searchEntryStyleDesktop.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 160d });
			this.Add("PdfViewerSearchEntryToolbarItemViewEntryStyleDesktop", searchEntryStyleDesktop);

			// PdfViewerSearchEntryToolbarItemViewStyleDesktop
			var searchEntryToolbarItemStyleDesktop = new Style(typeof(PdfViewerSearchEntryToolbarItemView));
			searchEntryToolbarItemStyleDesktop.BasedOn = (Style)GetStaticResource("ToolbarItemViewStyle");
			searchEntryToolbarItemStyleDesktop.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
			searchEntryToolbarItemStyleDesktop.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			this.Add("PdfViewerSearchEntryToolbarItemViewStyleDesktop", searchEntryToolbarItemStyleDesktop);

			// PdfViewerSearchEntryToolbarItemViewStyleMobile
			var searchEntryToolbarItemStyleMobile = new Style(typeof(PdfViewerSearchEntryToolbarItemView));
			searchEntryToolbarItemStyleMobile.BasedOn = (Style)GetStaticResource("ToolbarItemViewStyle");
			searchEntryToolbarItemStyleMobile.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
			searchEntryToolbarItemStyleMobile.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			this.Add("PdfViewerSearchEntryToolbarItemViewStyleMobile", searchEntryToolbarItemStyleMobile);

			// PdfViewerSeparatorToolbarItemViewStyle
			var separatorStyle = new Style(typeof(SeparatorToolbarItemView));
			separatorStyle.BasedOn = (Style)GetStaticResource("SeparatorToolbarItemViewStyle");
			separatorStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
			separatorStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = isMacCatalyst ? new Thickness(0, 4) : new Thickness(0) });
			this.Add("PdfViewerSeparatorToolbarItemViewStyle", separatorStyle);

			// CloseSearchContentViewButtonToolbarItemViewStyle
			var closeSearchButtonStyle = new Style(typeof(ButtonToolbarItemView));
			closeSearchButtonStyle.BasedOn = (Style)GetStaticResource("ToolbarItemViewStyle");
			closeSearchButtonStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
			closeSearchButtonStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			this.Add("CloseSearchContentViewButtonToolbarItemViewStyle", closeSearchButtonStyle);

			// SearchResultsLabelToolbarItemViewStyle
			var searchResultsLabelStyle = new Style(typeof(LabelToolbarItemView));
			searchResultsLabelStyle.BasedOn = (Style)GetStaticResource("LabelToolbarItemViewStyle");
			this.Add("SearchResultsLabelToolbarItemViewStyle", searchResultsLabelStyle);

			// PreviousSearchResultButtonToolbarItemViewStyle
			var previousSearchResultButtonStyle = new Style(typeof(PdfViewerNavigateToPreviousSearchResultToolbarItemView));
			previousSearchResultButtonStyle.BasedOn = (Style)GetStaticResource("ButtonToolbarItemViewStyle");
			this.Add("PreviousSearchResultButtonToolbarItemViewStyle", previousSearchResultButtonStyle);

			// NextSearchResultButtonToolbarItemViewStyle
			var nextSearchResultButtonStyle = new Style(typeof(PdfViewerNavigateToNextSearchResultToolbarItemView));
			nextSearchResultButtonStyle.BasedOn = (Style)GetStaticResource("ButtonToolbarItemViewStyle");
			this.Add("NextSearchResultButtonToolbarItemViewStyle", nextSearchResultButtonStyle);

			// PdfViewerSearchToastControlTemplate
			var searchToastControlTemplate = new ControlTemplate();
			var searchToastLoader = new SearchToastTemplateLoader();
			searchToastLoader.parentValues = new object[] { searchToastControlTemplate, this };
			searchToastLoader.root = this;
			searchToastControlTemplate.LoadTemplate = searchToastLoader.LoadDataTemplate;
			this.Add("PdfViewerSearchToastControlTemplate", searchToastControlTemplate);

			// PdfViewerSearchToastStyle
			var searchToastStyle = new Style(typeof(PdfViewerSearchToast));
			searchToastStyle.Setters.Add(new Setter { Property = PdfViewerSearchToast.FillProperty, Value = new DynamicResource("RadAppSurfaceBrush") });
			searchToastStyle.Setters.Add(new Setter { Property = PdfViewerSearchToast.TextColorProperty, Value = new DynamicResource("RadOnAppSurfaceColor") });
			searchToastStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = new DynamicResource("PdfViewerSearchToastControlTemplate") });
			this.Add("PdfViewerSearchToastStyle", searchToastStyle);

			var searchToastImplicitStyle = new Style(typeof(PdfViewerSearchToast));
			searchToastImplicitStyle.BasedOn = (Style)GetStaticResource("PdfViewerSearchToastStyle");
			this.Add(searchToastImplicitStyle);

			// PdfViewerSearchContentViewControlTemplate
			var searchContentViewControlTemplate = new ControlTemplate();
			var searchContentViewLoader = new SearchContentViewTemplateLoader();
			searchContentViewLoader.parentValues = new object[] { searchContentViewControlTemplate, this };
			searchContentViewLoader.root = this;
			searchContentViewControlTemplate.LoadTemplate = searchContentViewLoader.LoadDataTemplate;
			this.Add("PdfViewerSearchContentViewControlTemplate", searchContentViewControlTemplate);

			// PdfViewerSearchButtonToolbarItemStyle
			var searchButtonStyle = new Style(typeof(ButtonToolbarItemView));
			searchButtonStyle.BasedOn = (Style)GetStaticResource("ButtonToolbarItemViewBaseStyle");
			this.Add("PdfViewerSearchButtonToolbarItemStyle", searchButtonStyle);

			// PdfViewerSearchContentViewStyle
			var searchContentViewStyle = new Style(typeof(PdfViewerSearchContentView));
			searchContentViewStyle.Setters.Add(new Setter
			{
				Property = PdfViewerSearchContentView.SearchEntryToolbarItemStyleProperty,
				Value = (isAndroid || isIOS)
					? GetStaticResource("PdfViewerSearchEntryToolbarItemViewStyleMobile")
					: GetStaticResource("PdfViewerSearchEntryToolbarItemViewStyleDesktop")
			});
			searchContentViewStyle.Setters.Add(new Setter { Property = PdfViewerSearchContentView.SearchResultsLabelToolbarItemStyleProperty, Value = GetStaticResource("SearchResultsLabelToolbarItemViewStyle") });
			searchContentViewStyle.Setters.Add(new Setter { Property = PdfViewerSearchContentView.CloseButtonToolbarItemStyleProperty, Value = GetStaticResource("PdfViewerSearchButtonToolbarItemStyle") });
			searchContentViewStyle.Setters.Add(new Setter { Property = PdfViewerSearchContentView.PreviousSearchResultToolbarItemStyleProperty, Value = GetStaticResource("PreviousSearchResultButtonToolbarItemViewStyle") });
			searchContentViewStyle.Setters.Add(new Setter { Property = PdfViewerSearchContentView.NextSearchResultToolbarItemStyleProperty, Value = GetStaticResource("PdfViewerSearchButtonToolbarItemStyle") });
			searchContentViewStyle.Setters.Add(new Setter { Property = PdfViewerSearchContentView.BusyIndicatorToolbarItemStyleProperty, Value = GetStaticResource("PdfViewerSearchBusyIndicatorToolbarItemViewStyle") });
			searchContentViewStyle.Setters.Add(new Setter { Property = RadCompositeContentView.ControlTemplateProperty, Value = GetStaticResource("PdfViewerSearchContentViewControlTemplate") });
			this.Add("PdfViewerSearchContentViewStyle", searchContentViewStyle);

			var searchContentViewImplicitStyle = new Style(typeof(PdfViewerSearchContentView));
			searchContentViewImplicitStyle.BasedOn = (Style)GetStaticResource("PdfViewerSearchContentViewStyle");
			this.Add(searchContentViewImplicitStyle);

			// RadPdfViewerToolbarStyle
			var toolbarStyle = new Style(typeof(RadPdfViewerToolbar));
			toolbarStyle.BasedOn = (Style)GetStaticResource("RadToolbarStyle");
			this.Add("RadPdfViewerToolbarStyle", toolbarStyle);

			var toolbarImplicitStyle = new Style(typeof(RadPdfViewerToolbar));
			toolbarImplicitStyle.BasedOn = (Style)GetStaticResource("RadPdfViewerToolbarStyle");
			this.Add(toolbarImplicitStyle);
		}

		/// <summary>
		/// Checks this dictionary first, then the current application's resources, and throws
		/// KeyNotFoundException if neither holds the key.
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
