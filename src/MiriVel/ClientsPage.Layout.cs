/*
 * Builds the clients page's visual tree in code: a background image, a three-row main grid, a
 * modal KYC QR popup and overlay views stacked above it. The client grid and the hidden add/edit
 * form share the middle row. Two toolbars share the bottom row: one for the grid and one, hidden
 * at first, for the form. Converters and the row-detail template go into Resources before the grid
 * that uses them is created.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.DataGrid;

namespace MIRIVEL;

public partial class ClientsPage : ContentPage
{
    Image BackgroundImage;
    PageHeaderView TitlePageView;
    RadDataGrid ClientsGridView;
    ScrollView AddEditClient;
    StackLayout FormFieldsContainer;
    Grid ClientsGridButtons;
    Label LabelAdd;
    Label LabelEdit;
    Label LabelRefresh;
    Label LabelSearch;
    Label LabelKyc;
    Label LabelDashboard;
    Grid AddUpdateButtons;
    StackLayout StackLayoutSave;
    Label LabelSave;
    StackLayout StackLayoutCancel;
    Label LabelCancel;
    StackLayout StackLayoutBack;
    Label LabelBack;
    Label LabelDashboardAddUpdate;
    RadPopup PopupKYC;
    Border PopupBorderSignature;
    BusyIndicatorView BusyIndicator;
    PopupMessageView SharedPopup;
    PopupSearchPromptView SearchPopup;
    PopupAdsView ShowAds;

    /// <summary>
    /// Checks the page's own resources first, then the application's. Returns null when neither
    /// holds the key, and callers pass that null straight into SetValue.
    /// </summary>
    object? FindStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }

    /// <summary>
    /// The same handler goes on both the stack and the image, so a tap on either fires it. Hover
    /// handlers go on the image only. The button sits in row 0 of the given column.
    /// </summary>
    StackLayout CreateIconButton(int column, string imageFile, Label label, EventHandler<TappedEventArgs> tapped)
    {
        var stack = new StackLayout { HorizontalOptions = LayoutOptions.Center };
        Grid.SetRow(stack, 0);
        Grid.SetColumn(stack, column);

        var stackTap = new TapGestureRecognizer();
        stackTap.Tapped += tapped;
        stack.GestureRecognizers.Add(stackTap);

        var image = new Image { Source = ImageSource.FromFile(imageFile), HeightRequest = 25 };
        var imageTap = new TapGestureRecognizer();
        imageTap.Tapped += tapped;
        image.GestureRecognizers.Add(imageTap);

        var pointer = new PointerGestureRecognizer();
        pointer.PointerEntered += OnPointerEntered;
        pointer.PointerExited += OnPointerExited;
        image.GestureRecognizers.Add(pointer);
        stack.Children.Add(image);

        label.HorizontalOptions = LayoutOptions.Center;
        label.FontSize = 12;
        stack.Children.Add(label);

        return stack;
    }

    // The cell and row-detail templates that InitializeComponent names, loaded from the pieces that hold them:
    // the meta row (ClientsPage.MetaRowTemplate, its items from ClientsPage.FieldDetailTemplate), Id (.IdCellTemplate), Name (.NameCellTemplate),
    // Email (.EmailCellTemplate) and Phone (.PhoneCellTemplate).
    object LoadMetaRowTemplate() => new MetaRowTemplateLoader { root = this }.LoadDataTemplate();
    object LoadIdCellTemplate() => LoadIdTemplate();
    object LoadNameCellTemplate() => new NameCellTemplateLoader().LoadDataTemplate();
    object LoadEmailCellTemplate() => CreateEmailTemplate().CreateContent();
    object LoadPhoneCellTemplate() => LoadDataTemplate();

    /// <summary>
    /// Back is placed in Cancel's column, uses Cancel's handler and starts hidden. The overlay
    /// views use ZIndex 9998, so they draw above the main grid (ZIndex 1).
    /// </summary>
    void InitializeComponent()
    {
        Shell.SetNavBarIsVisible(this, false);

        Resources.Add("ImageUrlConverter", new ImageUrlConverter());
        Resources.Add("ZoomIconVisibilityConverter", new ZoomIconVisibilityConverter());

        var metaRowTemplate = new DataTemplate(LoadMetaRowTemplate);
        Resources.Add("MetaRowTemplate", metaRowTemplate);

        var rootGrid = new Grid();
        rootGrid.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("myGridMainBg"));

        BackgroundImage = new Image
        {
            Aspect = Aspect.AspectFill,
            IsVisible = false,
            ZIndex = 0
        };
        rootGrid.Children.Add(BackgroundImage);

        var mainGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)
            },
            ZIndex = 1
        };

        // Page header
        TitlePageView = new PageHeaderView();
        Grid.SetRow(TitlePageView, 0);
        TitlePageView.SetValue(PageHeaderView.TitleTextProperty, "Clients");
        mainGrid.Children.Add(TitlePageView);

        // Clients grid
        ClientsGridView = new RadDataGrid
        {
            AutoGenerateColumns = false,
            UserEditMode = DataGridUserEditMode.None,
            CanUserResizeColumns = true,
            RowDetailsTemplate = metaRowTemplate,
            SelectionUnit = DataGridSelectionUnit.Row,
            CanUserExpandMultipleRowDetails = false,
            AreRowDetailsFrozen = false
        };
        Grid.SetRow(ClientsGridView, 1);
        ClientsGridView.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(5));
        ClientsGridView.SetBinding(RadDataGrid.ItemsSourceProperty, "Clients");
        ClientsGridView.SelectionChanged += OnSelectCLient;
        ClientsGridView.SetValue(RadDataGrid.SelectionStyleProperty, FindStaticResource("myGridDataRowSelectedStyle"));
        ClientsGridView.SetValue(RadDataGrid.AlternateRowBackgroundStyleProperty, FindStaticResource("myGridDataRowAlternativeStyle"));
        ClientsGridView.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("myGridDataBg"));

        var toggleColumn = new DataGridToggleRowDetailsColumn();
        toggleColumn.SetValue(DataGridToggleRowDetailsColumn.CellContentStyleProperty, FindStaticResource("TapExpandRowCellStyle"));
        toggleColumn.SetValue(DataGridColumn.HeaderStyleProperty, FindStaticResource("HeaderStyle"));
        ClientsGridView.Columns.Add(toggleColumn);

        var idColumn = new DataGridTextColumn
        {
            PropertyName = "Id",
            HeaderText = "Client #",
            Width = 50,
            IsFrozen = false,
            CanUserFilter = false,
            CellContentTemplate = new DataTemplate(LoadIdCellTemplate)
        };
        idColumn.SetValue(DataGridColumn.HeaderStyleProperty, FindStaticResource("HeaderStyle"));
        ClientsGridView.Columns.Add(idColumn);

        var nameColumn = new DataGridTextColumn
        {
            PropertyName = "Name",
            HeaderText = "Name",
            CanUserFilter = false,
            Width = 150,
            CellContentTemplate = new DataTemplate(LoadNameCellTemplate)
        };
        nameColumn.SetValue(DataGridColumn.HeaderStyleProperty, FindStaticResource("HeaderStyle"));
        ClientsGridView.Columns.Add(nameColumn);

        var emailColumn = new DataGridTextColumn
        {
            PropertyName = "Email",
            HeaderText = "Email",
            Width = 250,
            CanUserFilter = false,
            CellContentTemplate = new DataTemplate(LoadEmailCellTemplate)
        };
        emailColumn.SetValue(DataGridColumn.HeaderStyleProperty, FindStaticResource("HeaderStyle"));
        ClientsGridView.Columns.Add(emailColumn);

        var phoneColumn = new DataGridTextColumn
        {
            PropertyName = "Phone",
            HeaderText = "Phone",
            Width = 120,
            CellContentTemplate = new DataTemplate(LoadPhoneCellTemplate)
        };
        phoneColumn.SetValue(DataGridColumn.HeaderStyleProperty, FindStaticResource("HeaderStyle"));
        ClientsGridView.Columns.Add(phoneColumn);

        mainGrid.Children.Add(ClientsGridView);

        // Add / edit form
        AddEditClient = new ScrollView
        {
            IsVisible = false,
            VerticalScrollBarVisibility = ScrollBarVisibility.Always
        };
        Grid.SetRow(AddEditClient, 1);

        var formLayout = new VerticalStackLayout { Padding = new Thickness(20), Spacing = 10 };
        FormFieldsContainer = new StackLayout { Spacing = 6 };
        formLayout.Children.Add(FormFieldsContainer);
        AddEditClient.Content = formLayout;
        mainGrid.Children.Add(AddEditClient);

        var footerShade = new StackLayout { Opacity = 0.3 };
        Grid.SetRow(footerShade, 2);
        mainGrid.Children.Add(footerShade);

        // Grid buttons
        ClientsGridButtons = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            },
            Padding = new Thickness(0, 10, 10, 5),
            ColumnSpacing = 10
        };
        Grid.SetRow(ClientsGridButtons, 2);

        LabelAdd = new Label { Text = "New", Margin = new Thickness(0) };
        LabelEdit = new Label { Text = "Edit" };
        LabelRefresh = new Label { Text = "Refresh" };
        LabelSearch = new Label { Text = "Search" };
        LabelKyc = new Label { Text = "KYC" };
        LabelDashboard = new Label { Text = "Dashboard" };

        ClientsGridButtons.Children.Add(CreateIconButton(0, "assets_add.png", LabelAdd, OnAddClicked));
        ClientsGridButtons.Children.Add(CreateIconButton(1, "rentals_edit.png", LabelEdit, OnEditClicked));
        ClientsGridButtons.Children.Add(CreateIconButton(2, "refreshgrid.png", LabelRefresh, OnClientsGridDataRefresh));
        ClientsGridButtons.Children.Add(CreateIconButton(3, "assets_search.png", LabelSearch, OnSearchClicked));
        ClientsGridButtons.Children.Add(CreateIconButton(4, "qrcode.png", LabelKyc, OnKycClicked));
        ClientsGridButtons.Children.Add(CreateIconButton(5, "assets_dashboard2.png", LabelDashboard, OnBackClicked));
        mainGrid.Children.Add(ClientsGridButtons);

        // Add / update buttons
        AddUpdateButtons = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)
            },
            Padding = new Thickness(0, 10, 10, 5),
            ColumnSpacing = 10,
            IsVisible = false
        };
        Grid.SetRow(AddUpdateButtons, 2);

        LabelSave = new Label { Text = "Save", Margin = new Thickness(0) };
        LabelCancel = new Label { Text = "Cancel" };
        LabelBack = new Label { Text = "Back" };
        LabelDashboardAddUpdate = new Label { Text = "Dashboard" };

        StackLayoutSave = CreateIconButton(0, "assets_save.png", LabelSave, OnSaveClicked);
        AddUpdateButtons.Children.Add(StackLayoutSave);

        StackLayoutCancel = CreateIconButton(1, "assets_cancel.png", LabelCancel, OnCancelClicked);
        AddUpdateButtons.Children.Add(StackLayoutCancel);

        StackLayoutBack = CreateIconButton(1, "back.png", LabelBack, OnCancelClicked);
        StackLayoutBack.IsVisible = false;
        AddUpdateButtons.Children.Add(StackLayoutBack);

        AddUpdateButtons.Children.Add(CreateIconButton(2, "assets_dashboard2.png", LabelDashboardAddUpdate, OnBackClicked));
        mainGrid.Children.Add(AddUpdateButtons);

        rootGrid.Children.Add(mainGrid);

        // KYC popup
        var popupHost = new Grid();

        PopupKYC = new RadPopup
        {
            IsModal = true,
            VerticalOffset = 8
        };
        if (DeviceInfo.Platform == DevicePlatform.Android || DeviceInfo.Platform == DevicePlatform.iOS || DeviceInfo.Platform == DevicePlatform.WinUI)
        {
            PopupKYC.Placement = PlacementMode.Center;
        }

        PopupBorderSignature = new Border
        {
            Stroke = Brush.DarkGray,
            StrokeThickness = 1,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(16, 16, 16, 16) },
            Margin = new Thickness(10),
            Padding = new Thickness(10),
            MaximumHeightRequest = 550
        };
        PopupBorderSignature.SetValue(VisualElement.BackgroundProperty, FindStaticResource("myGridAddedCreditPopupBg"));
        if (DeviceInfo.Platform == DevicePlatform.WinUI)
        {
            PopupBorderSignature.MaximumWidthRequest = 400;
        }
        else if (DeviceInfo.Platform == DevicePlatform.Android || DeviceInfo.Platform == DevicePlatform.iOS)
        {
            PopupBorderSignature.MaximumWidthRequest = 300;
        }

        var popupGrid = new Grid
        {
            Padding = new Thickness(20),
            RowSpacing = 20,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            },
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)
            },
            ColumnSpacing = 10
        };

        var scanLabel = new Label
        {
            Text = "Scan this QR Code with your camera",
            HorizontalOptions = LayoutOptions.Center
        };
        Grid.SetRow(scanLabel, 0);
        Grid.SetColumnSpan(scanLabel, 2);
        popupGrid.Children.Add(scanLabel);

        var qrImage = new Image
        {
            WidthRequest = 250,
            HeightRequest = 250,
            HorizontalOptions = LayoutOptions.Center
        };
        qrImage.SetBinding(Image.SourceProperty, "QrCodeUri");
        Grid.SetRow(qrImage, 1);
        Grid.SetColumnSpan(qrImage, 2);
        popupGrid.Children.Add(qrImage);

        var closeButton = new Button { Text = "Close", HeightRequest = 30 };
        Grid.SetRow(closeButton, 2);
        Grid.SetColumn(closeButton, 0);
        closeButton.Clicked += OnKycClose;
        closeButton.SetValue(VisualElement.StyleProperty, FindStaticResource("myButtonStyle"));
        popupGrid.Children.Add(closeButton);

        var generateButton = new Button { Text = "Generate QR", HeightRequest = 30 };
        Grid.SetRow(generateButton, 2);
        Grid.SetColumn(generateButton, 1);
        generateButton.Clicked += OnKycGenerateQrcode;
        generateButton.SetValue(VisualElement.StyleProperty, FindStaticResource("myButtonStyle"));
        popupGrid.Children.Add(generateButton);

        PopupBorderSignature.Content = popupGrid;
        PopupKYC.Content = PopupBorderSignature;
        popupHost.SetValue(RadPopup.PopupProperty, PopupKYC);
        rootGrid.Children.Add(popupHost);

        // Shared overlays
        BusyIndicator = new BusyIndicatorView
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            ZIndex = 9998
        };
        rootGrid.Children.Add(BusyIndicator);

        SharedPopup = new PopupMessageView
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            ZIndex = 9998
        };
        rootGrid.Children.Add(SharedPopup);

        SearchPopup = new PopupSearchPromptView
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            ZIndex = 9998
        };
        rootGrid.Children.Add(SearchPopup);

        ShowAds = new PopupAdsView
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            ZIndex = 9998
        };
        rootGrid.Children.Add(ShowAds);

        Content = rootGrid;
    }
}
