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

    public ClientsPage()
    {
        InitializeComponent();
        // The grid starts loading as soon as the page is built. The constructor does not wait for
        // the data.
        ClientsGridDataRefresh();
    }

    void OnClientsGridDataRefresh(System.Object? sender, TappedEventArgs e)
    {
        ClientsGridDataRefresh();
    }

    /// <summary>
    /// Shows the busy overlay, reloads the user details and starts the client fetch. The method
    /// returns before the grid is filled.
    /// </summary>
    void ClientsGridDataRefresh()
    {
        // Show busy indicator
        BusyIndicator.SetValue(TagProperty, "Refreshing data ...");
        BusyIndicator.IsVisible = true;

        // Refresh property and PageHeader
         Global.UserDetails = Global.GetUserDetails(Global.UserId!).Result;

        // Get Last Client Viewed
        Task.Run(() => Global.GetLastViewedClient(Global.UserId!));

        // Simulate data loading delay
        Task.Run(async () =>
        {
            // A short pause before the request gives the busy indicator time to appear.
            await Task.Delay(500); // Reduced delay for faster response

            // Any fetch or parse error is swallowed, so a failed refresh only hides the indicator.
            try
            {
                await Task.Run(async () =>
                {
                    // Bind the DataGrid to all client records
                    var apiUrl = Global.BaseApiAddress + "/api/RapidsIndexController/GetClients/" + Global.UserEmail;
                    // The response is read as dynamic, so the grid binds to whatever fields the
                    // service returns. Columns use Id, Name, Email and Phone.
                    var qContent = await Global.httpClient.GetFromJsonAsync<dynamic>(apiUrl);
                    // If the service returns a null body, the grid keeps its current rows.
                    if (qContent != null)
                    {
                        ClientsGridView.ItemsSource = qContent;
                    }
                });
            }
            catch (Exception)
            {
            }

            // The indicator is hidden on the UI thread whether or not the fetch succeeded.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Hide the busy indicator after refresh
                BusyIndicator.SetValue(TagProperty, null);
                BusyIndicator.IsVisible = false;
            });
        });
    }

    /// <summary>
    /// Button labels and font sizes are reset on every selection change, including when the
    /// selection is cleared.
    /// </summary>
    void OnSelectCLient(System.Object? sender, DataGridSelectionChangedEventArgs e)
    {
        // Refresh property and PageHeader
        Global.UserDetails = Global.GetUserDetails(Global.UserId!).Result;

        dynamic selectedClient = ClientsGridView.SelectedItem;

        LabelAdd.Text = "New";
        LabelSearch.Text = "Search";
        LabelKyc.Text = "KYC";
        LabelDashboard.Text = "Dashboard";

        LabelAdd.FontSize = 12;
        LabelSearch.FontSize = 12;
        LabelKyc.FontSize = 12;
        LabelDashboard.FontSize = 12;

        LabelEdit.Text = "Edit";
        LabelRefresh.Text = "Refresh";

        // If nothing is selected, Global.UpdateClient keeps the client picked last.
        if (selectedClient != null)
        {
            // Update gui
            LabelEdit.Text = "Edit " + selectedClient.Name;

            // Set UpdateClient for controls access
            Global.UpdateClient = selectedClient;
        }
    }

    void OnAddClicked(System.Object? sender, TappedEventArgs e)
    {
        LabelSave.Text = "Save New";
        LabelCancel.Text = "Cancel";

        // The mode set here decides which branch OnSaveClicked takes.
        Global.ClientSaveMode = SaveModeEnum.Add;

        ClientsGridView.IsVisible = false;
        ClientsGridButtons.IsVisible = false;

        // The form container is cleared each time, so fields left from an earlier add or edit do
        // not carry over.
        FormFieldsContainer.Children.Clear();

        if (FormFieldsContainer.Children.Count == 0)
        {
            AddEditClient.IsVisible = true;
            AddEditClient.Opacity = 0.3;

            AddUpdateButtons.IsVisible = true;

            TitlePageView.IsVisible = false;
        }
    }

    void OnEditClicked(System.Object sender, TappedEventArgs e)
    {
        // Editing needs a selected row. Without one, the button label goes back to its default.
        if (ClientsGridView.SelectedItem == null)
        {
            LabelEdit.Text = "Edit";
            return;
        }

        Global.ClientSaveMode = SaveModeEnum.Edit;

        ClientsGridView.IsVisible = false;
        ClientsGridButtons.IsVisible = false;

        FormFieldsContainer.Children.Clear();

        if (FormFieldsContainer.Children.Count == 0)
        {
            AddEditClient.IsVisible = true;

            if (Global.UpdateClient is not null)
            {
                // The id is taken from the last selected client and used by later edit and KYC
                // actions.
                Global.UpdateClientObjID = Global.UpdateClient._id;
            }

            // This marks a popup as open for other code that checks Global.PopUpShowing. Cancel
            // and Save clear it again.
            Global.PopUpShowing = true;
            AddEditClient.Opacity = 0.3;

            LabelSave.Text = "Save Edit";
            LabelCancel.Text = "Cancel";

            AddUpdateButtons.IsVisible = true;

            TitlePageView.IsVisible = false;
        }
    }

    void OnKycClicked(System.Object sender, TappedEventArgs e)
    {
        // KYC also needs a selected row. Its id is stored before the popup opens.
        if (ClientsGridView.SelectedItem == null)
        {
            LabelKyc.Text = "KYC";
            return;
        }

        Global.ClientSaveMode = SaveModeEnum.Kyc;

        if (Global.UpdateClient is not null)
        {
            Global.UpdateClientObjID = Global.UpdateClient._id;
        }

        Global.PopUpShowing = true;
        PopupKYC.IsOpen = true;
    }

    void OnSearchClicked(System.Object sender, TappedEventArgs e)
    {
        // Search mode has no Save branch, so only the search popup acts on it.
        Global.ClientSaveMode = SaveModeEnum.Search;
        SearchPopup.ShowPopup();
    }

    void OnKycClose(System.Object? sender, EventArgs e)
    {
        PopupKYC.IsOpen = false;
        Global.PopUpShowing = false;
    }

    /// <summary>
    /// The popup is closed before the QR code is requested. The code is generated for the stored
    /// client id on the UI thread.
    /// </summary>
    void OnKycGenerateQrcode(System.Object? sender, EventArgs e)
    {
        Global.PopUpShowing = false;
        PopupKYC.IsOpen = false;
        MainThread.BeginInvokeOnMainThread(async () => { _ = await Global.CreateKycQrCodeAsync(Global.UserEmail!, Global.UpdateClientObjID); });
    }

    void OnBackClicked(System.Object sender, TappedEventArgs e)
    {
        // Going back resets the mode to View, so a later Save does nothing until Add or Edit is
        // chosen again.
        Global.ClientSaveMode = SaveModeEnum.View;
        Shell.Current.GoToAsync("///ClientDetailsPage", true);
    }

    void OnSaveClicked(System.Object sender, TappedEventArgs e)
    {
        // Only Add and Edit save anything. In Kyc, Search or View mode, a tap on Save does
        // nothing.
        if (Global.ClientSaveMode == SaveModeEnum.Add)
        {
            // The form is posted on a background task that nobody awaits, so the refresh below can
            // start before the new client reaches the server.
            Task.Run(async () =>
            {
                // Initialize form data.
                var form = new MultipartFormDataContent();

                form.Add(new StringContent(Global.BusinessName!), "BusinessName");
                form.Add(new StringContent(Global.UserEmail!), "UserEmail");

                // Name is required and Global.NewClient must already be filled in. The other
                // fields fall back to empty strings.
                form.Add(new StringContent(Global.NewClient!.Name!), "Name");
                form.Add(new StringContent(Global.NewClient!.Email ?? string.Empty), "Email");
                form.Add(new StringContent(Global.NewClient!.PhoneNumber ?? string.Empty), "PhoneNumber");
                // A null Hide is sent as "False", because bool.ToString() gives "True" or "False".
                form.Add(new StringContent((Global.NewClient!.Hide ?? false).ToString()), "Hide");

                _ = await Global.AddUpdateClient(form);
            });

            // Lazy load after user submission
            ClientsGridView.ItemsSource = null;
            // The grid is cleared first, so the old rows do not stay on screen while the refresh
            // runs.
            ClientsGridDataRefresh();

            ClientsGridView.IsVisible = true;
            ClientsGridButtons.IsVisible = true;

            FormFieldsContainer.Children.Clear();

            if (FormFieldsContainer.Children.Count == 0)
            {
                AddEditClient.IsVisible = false;
                AddEditClient.Opacity = 1.0;

                AddUpdateButtons.IsVisible = false;

                TitlePageView.IsVisible = true;
            }

            LabelAdd.Text = "New";
            LabelEdit.Text = "Edit";
            LabelRefresh.Text = "Refresh";

            Global.ClientSaveMode = SaveModeEnum.View;

            Shell.Current.GoToAsync("///ClientDetailsPage", true);
        }

        // The Add branch ends by setting the mode to View, so this second check never also runs
        // after an Add save; only a save that began in Edit mode reaches it.
        if (Global.ClientSaveMode == SaveModeEnum.Edit)
        {
            if (Global.UpdateClient is not null)
            {
                Task.Run(async () =>

                {
                    // Initialize form data.
                    var form = new MultipartFormDataContent();

                    form.Add(new StringContent(Global.BusinessName!), "BusinessName");
                    form.Add(new StringContent(Global.UserEmail!), "UserEmail");

                    // The Id field is what tells the service to update this client rather than add
                    // a new one.
                    form.Add(new StringContent(Global.UpdateClient._id!), "Id");
                    form.Add(new StringContent(Global.NewClient!.Name!), "Name");
                    form.Add(new StringContent(Global.NewClient!.Email ?? string.Empty), "Email");
                    form.Add(new StringContent(Global.NewClient!.PhoneNumber ?? string.Empty), "PhoneNumber");
                    form.Add(new StringContent((Global.NewClient!.Hide ?? false).ToString()), "Hide");

                    _ = await Global.AddUpdateClient(form);
                });

                //Lazy load after user submission
                ClientsGridView.ItemsSource = null;
                ClientsGridDataRefresh();
            }

            ClientsGridView.IsVisible = true;
            ClientsGridButtons.IsVisible = true;

            FormFieldsContainer.Children.Clear();

            if (FormFieldsContainer.Children.Count == 0)
            {
                AddEditClient.IsVisible = false;
                AddEditClient.Opacity = 1.0;

                AddUpdateButtons.IsVisible = false;

                Global.PopUpShowing = false;
                TitlePageView.IsVisible = true;
            }

            LabelAdd.Text = "New";
            LabelEdit.Text = "Edit";
            LabelRefresh.Text = "Refresh";

            Global.ClientSaveMode = SaveModeEnum.View;

            Shell.Current.GoToAsync("///ClientDetailsPage", true);
        }
    }

    /// <summary>
    /// Returns to the grid view, resets the labels and mode, and then moves to the details page.
    /// </summary>
    void OnCancelClicked(System.Object sender, TappedEventArgs e)
    {
        ClientsGridView.IsVisible = true;
        ClientsGridButtons.IsVisible = true;

        FormFieldsContainer.Children.Clear();

        if (FormFieldsContainer.Children.Count == 0)
        {
            AddEditClient.IsVisible = false;
            AddEditClient.Opacity = 1.0;

            AddUpdateButtons.IsVisible = false;

            Global.PopUpShowing = false;
            TitlePageView.IsVisible = true;
        }

        LabelAdd.Text = "New";
        LabelEdit.Text = "Edit";
        LabelRefresh.Text = "Refresh";

        Global.ClientSaveMode = SaveModeEnum.View;

        Shell.Current.GoToAsync("///ClientDetailsPage", true);
    }

    /// <summary>
    /// The page resources are checked first, then the application resources. A missing key gives
    /// null, and setting a property to null leaves its default look.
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
    /// The tap is wired to both the stack and the image, so tapping either one fires the handler.
    /// Pointer hover is tracked only on the image.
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

    /// <summary>
    /// The UI is built in code. Resources must be added before the templates and styles that look
    /// them up.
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
        ClientsGridView.SetValue(Layout.PaddingProperty, new Thickness(5));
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
