/*
 * Drives a rentals screen with several views: a grid of rentals, a form that adds or edits a
 * rental or one of its transactions, transaction and ledger views for the selected rental, and a
 * popup that captures, uploads and shows a client signature. Grid selection sets SelectedRental,
 * and each action that needs a rental first checks that its Id is not 0. ShowGrid, ShowAddEdit,
 * ShowRentalView and ShowBackButton switch which panels and button bars are visible.
 * bTransactionForm picks which form Save posts, and the two update ids pick add (0) or update.
 * bRentalEditing arms a single MessagingCenter notification, so the first field edit swaps Back
 * for Save and Cancel. bRefreshRentalGrid delays reloading the grid until the user leaves a form
 * after a save.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MIRIVEL.Rentals;
using MIRIVEL.Assets;
using MIRIVEL.Clients;
using System.Collections.ObjectModel;
using System.Reflection;
using Telerik.Maui.Controls.SignaturePad;

namespace MIRIVEL
{
    public partial class RentalsPage : ContentPage
    {
        /// <summary>
        /// Runs the whole save flow: render the pad to PNG, preview it, upload it with the rental
        /// id, then reopen the popup in either a result or retry state. Any exception thrown after
        /// line 34 leaves the busy indicator showing and the popup closed.
        /// </summary>
        private async void OnSaveSignatureClicked(object sender, EventArgs e)
        {
            // Declared outside the using block so the bytes outlive the disposed MemoryStream and
            // feed both the preview and the upload.
            byte[] imageBytes;
            BusyIndicator.Show(true);
            // The popup stays closed while the upload runs. It reopens in read-only form after a
            // success, or at the end for another try.
            PopupSignature.IsOpen = false;

            // These settings shape only the exported PNG: transparent background, dark blue
            // strokes of thickness 5, scaled by 0.7.
            var settings = new SaveImageSettings
            {
                ImageFormat = Telerik.Maui.Controls.SignaturePad.ImageFormat.Png,
                ScaleFactor = 0.7,
                ImageQuality = 1.0,
                BackgroundColor = Colors.Transparent,
                StrokeColor = Colors.DarkBlue,
                StrokeThickness = 5
            };

            using (var memoryStream = new MemoryStream())
            {
                await ClientSignaturePad.SaveImageAsync(memoryStream, settings);
                // ToArray copies the whole stream content whatever its position, so no rewind is
                // needed after saving into it.
                imageBytes = memoryStream.ToArray();
            }

            // The factory wraps the same bytes in a new stream on each call, so the preview can
            // load again without reading a spent or disposed stream.
            signatureImage.Source = ImageSource.FromStream(_ => Task.FromResult<Stream>(new MemoryStream(imageBytes)));

            await Task.Delay(1000); // One-second delay. The delay is required so the UI doesn't get buggy after the signature has been saved

            using (var httpClient = new HttpClient())
            using (var content = new MultipartFormDataContent())
            {
                // Add image content
                var imageContent = new ByteArrayContent(imageBytes);
                // Giving the part a content type and a file name sends it as a file part of the
                // multipart body, not as a plain text field.
                imageContent.Headers.ContentType = new MediaTypeHeaderValue("image/png");
                content.Add(imageContent, "signature", "signature.png");

                // Add JWT token
                string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);
                // The token goes in the query string, escaped so characters such as + or / survive
                // the URL. The rental id travels as an ordinary form field next to the image.
                content.Add(new StringContent(SelectedRental.Id.ToString()), "rental_id");

                // Send POST request
                var response = await httpClient.PostAsync($"{HostApp.Url("https://api.rentals.example/api/")}save_signature.php?token={encodedToken}", content);
                // The body is read before the status check, so the server's error text is
                // available to both failure branches.
                string responseString = await response.Content.ReadAsStringAsync();
                dynamic json = null;
                // A body that is not JSON leaves json null. Every ?. read then gives null, the
                // success test fails, and the failure popup shows no detail text.
                try { json = JsonConvert.DeserializeObject(responseString); } catch (JsonReaderException) { }
                string resData = json?.error;

                // Handle response
                if (response.IsSuccessStatusCode)
                {
                    // Both the HTTP status and success == true must hold. A 2xx with success false
                    // or missing leads to "Failed 1", and a non-2xx status leads to "Failed 2", so
                    // the number shows which test failed.
                    if (json?.success == true)
                    {
                        BusyIndicator.Show(false);

                        await SharedPopup.ShowAsync(Convert.ToString(json?.message));

                        // Switches the popup to its read-only state: the pad is hidden, the
                        // preview of the image just saved is shown, and only Close is offered.
                        CloseSignatureButton.IsVisible = true;
                        CancelSignatureButton.IsVisible = false;
                        ClearSignatureButton.IsVisible = false;
                        SaveSignatureButton.IsVisible = false;
                        ClientSignaturePad.IsVisible = false;
                        signatureImageBorder.IsVisible = true;
                        PopupSignature.IsOpen = true;
                        // Storing the returned URL on the selected model means the next Signature
                        // click shows the saved image without reloading the grid.
                        SelectedRental.Client_signature_url = json?.signature_url;
                        // The early return skips the closing reopen, because the popup was already
                        // opened in its read-only state.
                        return;
                    }

                    BusyIndicator.Show(false);
                    await SharedPopup.ShowAsync("Failed 1\n\n" + resData, true, null, "Close");
                }
                else
                {
                    BusyIndicator.Show(false);
                    await SharedPopup.ShowAsync("Failed 2\n\n" + resData, true, null, "Close");
                }
            }
            // Reached after either failure popup. The visibilities were not changed, so the popup
            // reopens in its capture state and the user can retry or cancel.
            PopupSignature.IsOpen = true;
        }

        /// <summary>
        /// The XAML binds to these collections through BindingContext. The loaders fill them in
        /// place, and the rental load also reads Assets and Clients.
        /// </summary>
        public ObservableCollection<RentalModel> Rentals { get; set; } = new();
        public ObservableCollection<AssetModel> Assets { get; set; } = new();
        public ObservableCollection<ClientModel> Clients { get; set; } = new();
        public ObservableCollection<TransactionModel> Transactions { get; set; } = new();
        /// <summary>
        /// A new model with Id 0 stands for "nothing selected", which every rental action checks
        /// before it proceeds.
        /// </summary>
        RentalModel SelectedRental { get; set; } = new RentalModel();

        /// <summary>
        /// Set by the first grid refresh, so that only the first refresh holds the spinner for an
        /// extra two seconds.
        /// </summary>
        bool bInitAppearing;
        /// <summary>
        /// Set by a successful save. Cancel then reloads the grid once on the way back and clears
        /// it. Edit and Add clear it when a form opens.
        /// </summary>
        bool bRefreshRentalGrid;
        // True while the form holds a transaction of the selected rental rather than a rental.
        bool bTransactionForm;
        /// <summary>
        /// 0 means the rental form adds a new rental; any other value is the rental that Save
        /// updates.
        /// </summary>
        int iUpdateRentalId;
        /// <summary>
        /// Same rule for the transaction form: 0 adds, any other value updates that transaction.
        /// </summary>
        int iUpdateTransactionId;
        /// <summary>
        /// Static because the static OnRentalEditing reads it. It is armed when a form opens or
        /// after a save, and disarmed by the first edit that sends the notification.
        /// </summary>
        static bool bRentalEditing;

        public RentalsPage()
        {
            InitializeComponent();
            // Binding to the page itself lets the XAML reach the collections and properties
            // declared here.
            BindingContext = this;

            // One message channel, as on AssetsPage: an empty string means the form was edited,
            // any other value is an image URL to show enlarged.
            MessagingCenter.Subscribe<object, string>(this, "NotifyRentalEditing", (sender, imageurl) =>
            {
                if (imageurl != "")
                    SharedPopup.ShowImage(imageurl);
                else
                    NotifyRentalEditing();
            });
        }

        /// <summary>
        /// Shows an image enlarged on the live page; TransactionHeaderView calls it for the asset
        /// photo and the client's ID image.
        /// </summary>
        public static void MessagePopupPhoto(string simage_url)
        {
            // The subscription accepts any object as sender, so a throwaway object is enough to
            // reach the subscribed page.
            MessagingCenter.Send<object, string>(new object(), "NotifyRentalEditing", simage_url);
        }

        /// <summary>
        /// Called by RentalData on field edits; the first edit of a form shows Save and Cancel.
        /// </summary>
        public static void OnRentalEditing()
        {
            // The notification fires once per arming. Later edits send nothing until Edit, Add,
            // New Transaction or a successful save arms it again.
            if (bRentalEditing)
            {
                MessagingCenter.Send<object, string>(new object(), "NotifyRentalEditing", "");
                bRentalEditing = false;
            }
        }
        void NotifyRentalEditing()
        {
            // The guard skips the swap when Cancel is already visible, so repeated notifications
            // leave the bar as it is.
            if (StackLayoutCancel.IsVisible != true)
            {
                StackLayoutCancel.IsVisible = true;
                StackLayoutSave.IsVisible = true;
                StackLayoutBack.IsVisible = false;
            }
        }
        protected override bool OnBackButtonPressed()
        {
            HandleBackNavigation();
            // Returning true consumes the system back press. The page then resets itself and
            // navigates to the menu instead.
            return true;
        }
        async Task HandleBackNavigation()
        {
            // The grid and state are reset before leaving, so the page opens on the grid with no
            // selection next time.
            ShowGrid();
            ResetVariables();
            await Shell.Current.GoToAsync("///menu");
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            TitlePageView.TitleText = Lang.Get("pagetitle_Rentals");
            // The grid reloads each time the page appears, not only the first time.
            await RentalsGridDataRefresh();
        }
        private async void OnCancelClicked(object sender, EventArgs e)
        {
            // With the form hidden, the view on screen is the transactions or the ledger.
            if (!AddEditRental.IsVisible)
            {
                // Back from the transactions or the ledger: the rental stays selected.
                ShowGrid();
                if (bRefreshRentalGrid)
                {
                    await RentalData.LoadRentalsFromApi(Rentals, Assets, Clients, "");
                    bRefreshRentalGrid = false;
                }
                return;
            }
            // Removes the rendered form controls before either way back, so no stale inputs remain
            // in the container.
            FormFieldsContainer.Clear();
            if (bTransactionForm)
            {
                // Back from the transaction form to the transactions of the same rental.
                bTransactionForm = false;
                bRentalEditing = false;
                iUpdateTransactionId = 0;
                // The transaction controls are dropped so the next transaction form renders from
                // scratch.
                RentalData.dynamicControlsTransactions.Clear();
                // Reloads the ledger and transactions, so a transaction just saved shows in the
                // list and in the header balance.
                await ShowTransactions();
                return;
            }
            // Leaving the rental form drops the selection and every form id, returning to "nothing
            // chosen".
            ResetVariables();
            ShowGrid();
            if (bRefreshRentalGrid)
            {
                await RentalData.LoadRentalsFromApi(Rentals, Assets, Clients, "");
                bRefreshRentalGrid = false;
            }
        }
        private async void OnBackClicked(object sender, EventArgs e)
        {
            ShowGrid();
            ResetVariables();
            await Shell.Current.GoToAsync("///menu");
        }
        private async void OnSaveClicked(object sender, EventArgs e)
        {
            // The spinner is hidden after the 500 ms pause at the end. The catch blocks handle
            // exceptions, so every outcome reaches that pause.
            BusyIndicator.Show(true);
            try
            {
                // The same Save serves the rental form and the transaction form. An id of 0 adds,
                // any other id updates.
                var content = new FormUrlEncodedContent(bTransactionForm ? RentalData.GetTransactionFieldData() : RentalData.GetFieldData());

                string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);
                string url = bTransactionForm
                    ? $"{AppData.base_url_api}save_transaction.php?token={encodedToken}&id={iUpdateTransactionId}"
                    : $"{AppData.base_url_api}save_rental.php?token={encodedToken}&id={iUpdateRentalId}";

                using var client = new HttpClient
                {
                    Timeout = TimeSpan.FromSeconds(15) // Prevents hanging
                };

                HttpResponseMessage response = await client.PostAsync(url, content);

                string jsonResponse = await response.Content.ReadAsStringAsync();
                // A body that is not JSON makes DeserializeObject throw JsonReaderException, which
                // the general catch reports as "Error" with its message.
                dynamic? json = JsonConvert.DeserializeObject(jsonResponse);
                string strBody = json?.error;

                if (response.IsSuccessStatusCode && json?.success == true)
                {
                    // Back replaces Save and Cancel until the next edit re-arms the notification.
                    ShowBackButton();
                    // Example: a new transaction has id 0, so the popup reads "Transaction added
                    // successfully!". The returned id is then stored, so a second save on that
                    // form reads "updated".
                    string cStatus = (bTransactionForm ? iUpdateTransactionId : iUpdateRentalId) == 0 ? "added" : "updated";
                    SharedPopup.Show((bTransactionForm ? "Transaction " : "Rental ") + cStatus + " successfully!", false, null, "Close");
                    // A missing id key gives null here. Convert.ToInt32 of null is 0, so the
                    // stored id becomes 0 and the next save adds again.
                    string strID = bTransactionForm ? json?.transaction_id : json?.rental_id;
                    // A transaction changes the rental's balance, so the grid reloads either way.
                    bRefreshRentalGrid = true;
                    // The returned id is kept, so the next save on the same form updates it.
                    if (strID != "")
                    {
                        if (bTransactionForm)
                            iUpdateTransactionId = Convert.ToInt32(strID);
                        else
                            iUpdateRentalId = Convert.ToInt32(strID);
                        // Re-arms the one-shot notification, so the next field edit brings Save
                        // and Cancel back.
                        bRentalEditing = true;
                    }
                }
                else
                {
                    SharedPopup.Show($"Failed\n{strBody}", true, null, "Close");
                }
            }
            catch (HttpRequestException ex)
            {
                // HttpRequestException covers failures to reach or talk to the server.
                SharedPopup.Show("Network Error\nCannot connect to server.", true, null, "Close");
            }
            catch (TaskCanceledException ex)
            {
                // The 15-second HttpClient timeout surfaces as TaskCanceledException. Its catch
                // must come before the general one to get its own message.
                SharedPopup.Show($"Timeout\nThe request timed out.", true, null, "Close");
            }
            catch (Exception ex)
            {
                SharedPopup.Show($"Error\n{ex.Message}", true, null, "Close");
            }

            // Keeps the spinner up briefly, so it is seen under the result popup.
            await Task.Delay(500);
            BusyIndicator.Show(false);
        }
        private async void OnEditClicked(object sender, EventArgs e)
        {
            if (SelectedRental.Id == 0)
            {
                SharedPopup.Show("Please select a rental to edit.", true, null, "Close");
                return;
            }

            bRentalEditing = true;
            bRefreshRentalGrid = false;
            // Keeps the rental id so Save posts an update to this rental instead of adding a new
            // one.
            iUpdateRentalId = SelectedRental.Id;
            BusyIndicator.Show(true);

            // Base fields take the RentalModel property of the same name, ignoring case; meta
            // fields take the rental's Meta entry of the same key.
            var rentalProperties = typeof(RentalModel).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // Names are matched ignoring case, so a field whose name differs from a property only
            // in case still takes its value. A field with no matching property keeps its previous
            // Value.
            foreach (var field in RentalData._baseFields)
            {
                var property = rentalProperties.FirstOrDefault(p => p.Name.Equals(field.Name, StringComparison.OrdinalIgnoreCase));
                if (property != null)
                {
                    // A null property value gives a null field Value, not an empty string.
                    field.Value = property.GetValue(SelectedRental)?.ToString();
                }
            }
            foreach (FormField fieldType in RentalData._typeSpecificFields)
            {
                // Each type-specific field is blanked first, so a key missing from this rental's
                // Meta does not carry over a value from the rental edited before. A null Meta
                // counts as empty.
                fieldType.Value = "";
                foreach (var field in SelectedRental.Meta ?? new())
                {
                    if (fieldType.Name == field.Key)
                    {
                        fieldType.Value = field.Value;
                    }
                }
            }

            FormFieldsContainer.Clear();
            // The last argument is true here and false from Add, so RenderForm can tell editing
            // from adding.
            await RentalData.RenderForm(FormFieldsContainer, Rentals, Assets, Clients, true);

            ShowBackButton();
            ShowAddEdit();
            BusyIndicator.Show(false);
        }
        private async void OnAddClicked(object sender, EventArgs e)
        {
            // Dropping the selection sets iUpdateRentalId to 0, so Save adds a new rental.
            ResetVariables();
            BusyIndicator.Show(true);
            FormFieldsContainer.Clear();
            bRentalEditing = true;
            bRefreshRentalGrid = false;
            await RentalData.RenderForm(FormFieldsContainer, Rentals, Assets, Clients, false);
            ShowBackButton();
            ShowAddEdit();
            BusyIndicator.Show(false);
        }
        private async void OnTransactionsClicked(object sender, EventArgs e)
        {
            if (SelectedRental.Id == 0)
            {
                SharedPopup.Show("Please select a rental to view its transactions.", true, null, "Close");
                return;
            }
            await ShowTransactions();
        }
        /// <summary>
        /// Lists the selected rental's transactions under its header, which takes the ledger's
        /// summary (balance, due date, periods).
        /// </summary>
        async Task ShowTransactions()
        {
            BusyIndicator.Show(true);
            // The two loads run one after the other. A failed ledger only skips the header update,
            // and the transactions still show.
            var (ledger, error1) = await RentalData.LoadLedgerFromApi(SelectedRental.Id);
            string error2 = await RentalData.LoadTransactionsFromApi(SelectedRental.Id, Transactions);
            if (ledger != null)
                TransactionsView.Header.Show(SelectedRental, ledger.Summary);
            // The same collection is refilled in place by the loader, so it can be set as the
            // source each time.
            TransactionsView.ItemsSource = Transactions;
            ShowRentalView(TransactionsView);
            BusyIndicator.Show(false);
            // Example: error1 "" and error2 "X" join to " X", which Trim turns into "X".
            if (error1 != "" || error2 != "")
                SharedPopup.Show((error1 + " " + error2).Trim(), true, null, "Close");
        }
        private async void OnAddTransactionClicked(object sender, EventArgs e)
        {
            BusyIndicator.Show(true);
            FormFieldsContainer.Clear();
            RentalData.dynamicControlsTransactions.Clear();
            // Transaction mode makes Save post to save_transaction with id 0, which adds. Cancel
            // from this form returns to the transactions.
            bTransactionForm = true;
            iUpdateTransactionId = 0;
            bRentalEditing = true;
            // A new transaction starts empty, on the rental whose transactions were shown.
            foreach (var field in RentalData._transactionBaseFields)
                field.Value = field.Name == "rental_id" ? SelectedRental.Id.ToString() : "";
            foreach (var field in RentalData._transactionTypeSpecificFields)
                field.Value = "";
            // The rentals list is passed in so the form can offer rentals, with rental_id preset
            // to the selected one.
            await RentalData.RenderTransactionForm(FormFieldsContainer, Rentals, true);
            ShowBackButton();
            ShowAddEdit();
            BusyIndicator.Show(false);
        }
        private async void OnLedgerClicked(object sender, EventArgs e)
        {
            if (SelectedRental.Id == 0)
            {
                SharedPopup.Show("Please select a rental to view its ledger.", true, null, "Close");
                return;
            }
            BusyIndicator.Show(true);
            var (ledger, error) = await RentalData.LoadLedgerFromApi(SelectedRental.Id);
            BusyIndicator.Show(false);
            // A null ledger means the load failed. The page shows the error text and stays on the
            // current view.
            if (ledger == null)
            {
                SharedPopup.Show(error, true, null, "Close");
                return;
            }
            LedgerView.Header.Show(SelectedRental, ledger.Summary);
            // The rows come from the ledger's entries, and the header takes its summary.
            LedgerView.ItemsSource = ledger.Ledger;
            ShowRentalView(LedgerView);
        }
        private void OnSignatureClicked(object sender, EventArgs e)
        {
            if (SelectedRental.Id == 0)
            {
                SharedPopup.Show("Please select a rental to sign.", true, null, "Close");
                return;
            }
            // A rental with a saved signature opens read-only with Close and Clear; Clear switches
            // to the pad so a new one can be captured.
            if (!string.IsNullOrEmpty(SelectedRental.Client_signature_url))
            {
                // The stored URL is appended to the host base, so it is a path under that base,
                // not a full address.
                signatureImage.Source = ImageSource.FromUri(new Uri(HostApp.Url("https://rentals-api.example/api/") + SelectedRental.Client_signature_url));

                ClientSignaturePad.IsVisible = false;
                signatureImageBorder.IsVisible = true;
                SaveSignatureButton.IsVisible = false;
                CloseSignatureButton.IsVisible = true;
                ClearSignatureButton.IsVisible = true;
                CancelSignatureButton.IsVisible = false;
            }
            else
            {
                CloseSignatureButton.IsVisible = false;
                ClearSignatureButton.IsVisible = true;
                SaveSignatureButton.IsVisible = true;
                CancelSignatureButton.IsVisible = true;
                ClientSignaturePad.IsVisible = true;
                signatureImageBorder.IsVisible = false;
                // Clears the pad so strokes left from another rental are not shown or saved.
                ClientSignaturePad.ClearCommand.Execute(null);
            }

            LabelSignatureRentalId.Text = $"Rental Id {SelectedRental.Id}";
            PopupSignature.IsOpen = true;
        }
        private void OnSignatureCancelClicked(object sender, EventArgs e)
        {
            PopupSignature.IsOpen = false;
        }
        private void OnSignatureClearClicked(object sender, EventArgs e)
        {
            // Clear only returns the popup to capture mode. The stored signature URL is unchanged
            // until a new Save succeeds.
            ClientSignaturePad.ClearCommand.Execute(null);
            ClientSignaturePad.IsVisible = true;
            signatureImageBorder.IsVisible = false;
            CloseSignatureButton.IsVisible = false;
            ClearSignatureButton.IsVisible = true;
            SaveSignatureButton.IsVisible = true;
            CancelSignatureButton.IsVisible = true;
        }
        void ShowGrid()
        {
            // Shows the grid and its buttons, and hides the form, both rental views and the form
            // button bar.
            RentalsGridView.IsVisible = true;
            RentalsGridButtons.IsVisible = true;
            AddEditRental.IsVisible = false;
            TransactionsView.IsVisible = false;
            LedgerView.IsVisible = false;
            AddUpdateButtons.IsVisible = false;
        }
        /// <summary>
        /// Brings the page back to "no rental selected"; an Id of 0 is what the buttons that need
        /// a rental treat as nothing chosen.
        /// </summary>
        void ResetVariables()
        {
            iUpdateRentalId = 0;
            iUpdateTransactionId = 0;
            bTransactionForm = false;
            bRentalEditing = false;
            // A new model rather than null keeps every later SelectedRental.Id check free of null
            // handling.
            SelectedRental = new RentalModel();
            // The dynamic control lists are emptied so the next render of either form starts
            // fresh.
            RentalData.dynamicControls.Clear();
            RentalData.dynamicControlsTransactions.Clear();
        }
        void OnSelectRental(object sender, Telerik.Maui.Controls.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            // Only an added item changes the selection. A deselection with no added item keeps the
            // previous rental selected.
            if (e.AddedItems?.FirstOrDefault() is RentalModel rental)
            {
                SelectedRental = rental;
            }
        }
        void ShowBackButton()
        {
            StackLayoutCancel.IsVisible = false;
            StackLayoutSave.IsVisible = false;
            StackLayoutBack.IsVisible = true;
        }
        void ShowAddEdit()
        {
            RentalsGridView.IsVisible = false;
            RentalsGridButtons.IsVisible = false;
            TransactionsView.IsVisible = false;
            LedgerView.IsVisible = false;
            // New Transaction is hidden on the form; only the transactions view shows it.
            StackLayoutAddTransaction.IsVisible = false;
            AddEditRental.IsVisible = true;
            AddUpdateButtons.IsVisible = true;
        }
        /// <summary>
        /// Shows the transactions or the ledger of the selected rental, with Back and Dashboard;
        /// the transactions also offer New Transaction.
        /// </summary>
        void ShowRentalView(View view)
        {
            RentalsGridView.IsVisible = false;
            RentalsGridButtons.IsVisible = false;
            AddEditRental.IsVisible = false;
            TransactionsView.IsVisible = view == TransactionsView;
            LedgerView.IsVisible = view == LedgerView;
            // The button bar is shown here to hold Back, since ShowBackButton hides Save and
            // Cancel.
            AddUpdateButtons.IsVisible = true;
            ShowBackButton();
            StackLayoutAddTransaction.IsVisible = view == TransactionsView;
        }
        private void OnSearchClicked(object sender, EventArgs e)
        {
            // The search text filters the rental reload. Assets and clients are passed as they are
            // and are not reloaded.
            SearchPopup.Show("Search rental ", async (inputText) =>
            {
                string strError = await RentalData.LoadRentalsFromApi(Rentals, Assets, Clients, inputText);
                if (strError != "")
                    SharedPopup.Show(strError, true, null, "Close");
            });
        }
        private void OnImageTapped(object sender, EventArgs e)
        {
            // Only images with a URI source open the enlarged view. Stream or file sources are
            // ignored.
            if (sender is Image image &&
                image.Source is UriImageSource uriSource)
            {
                string imageUrl = uriSource.Uri.ToString();
                SharedPopup.ShowImage(imageUrl);
            }
        }
        private async void OnPointerEntered(object sender, PointerEventArgs e)
        {
            if (sender is Image img)
            {
                // Grows the image to 1.2 times over 100 ms while the pointer is over it.
                // OnPointerExited shrinks it back.
                await img.ScaleTo(1.2, 100, Easing.CubicOut);
            }
        }
        private async void OnPointerExited(object sender, PointerEventArgs e)
        {
            if (sender is Image img)
            {
                await img.ScaleTo(1.0, 100, Easing.CubicIn);
            }
        }
        private async void OnRentalsGridDataRefresh(object sender, EventArgs e)
        {
            await RentalsGridDataRefresh();
        }
        async Task RentalsGridDataRefresh()
        {
            BusyIndicator.Show(true);
            await Task.Yield(); // Let MAUI draw the spinner once
            // Assets and clients load before rentals, which take their names and photos.
            string error1 = await AssetData.LoadAssetsFromApi(Assets, "");
            string error2 = await ClientData.LoadClientsFromApi(Clients, "");
            // The rentals load last because it matches each rental against the assets and clients
            // just loaded.
            string error3 = await RentalData.LoadRentalsFromApi(Rentals, Assets, Clients, "");

            if (!bInitAppearing)
            {
                bInitAppearing = true;
                // Runs only on the first refresh; later refreshes hide the spinner as soon as
                // loading ends.
                await Task.Delay(2000);
            }
            BusyIndicator.Show(false);
            // As on the Tasks page, the popup appears only when the rental load fails.
            if (error3 != "")
                SharedPopup.Show((error1 + " " + error2 + " " + error3).Trim(), true, null, "Close");
        }
    }
}
