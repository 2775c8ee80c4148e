/*
 * Loads rental and transaction field definitions from the server into static lists and renders
 * them into a StackLayout as label-and-control rows. Each rendered input is recorded in a static
 * dictionary under its field name, and GetFieldData and GetTransactionFieldData read back whatever
 * control was last rendered under each name through Common.GetFieldData. The field loaders must
 * have succeeded before either render method runs. Rentals, one rental's transactions and its
 * ledger are fetched over HTTP with the escaped JWT token in the query string, and rentals are
 * filled in with asset and client details from lists already in memory. The loaders report failure
 * as message text, an empty string meaning success, instead of throwing.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Text.Json;
using Telerik.Maui.Controls;
using MIRIVEL.Assets; // Contains AssetModel
using MIRIVEL.Clients; // Contains ClientModel

namespace MIRIVEL.Rentals;

/// <summary>
/// All fields and methods are static, so the app holds one set of field lists and one set of
/// rendered controls shared across pages.
/// </summary>
public class RentalData
{
    /// <summary>
    /// Input controls of the rental form and of the transaction form, keyed by field name and
    /// shared by every render, as TaskData's.
    /// </summary>
    public static Dictionary<string, View> dynamicControls = new();  // Store input controls
    /// <summary>
    /// Filled by RenderTransactionForm; entries are overwritten by field name on each render and
    /// are never removed here, so a name no longer in the definitions keeps its last control.
    /// </summary>
    public static Dictionary<string, View> dynamicControlsTransactions = new();

    /// <summary>
    /// Field definitions of rentals and of transactions; null until the loaders succeed.
    /// </summary>
    public static List<FormField> _typeSpecificFields;
    public static List<FormField> _baseFields;
    /// <summary>
    /// The transaction lists come from their own endpoint but in the same baseFields/metaFields
    /// shape as the rental ones.
    /// </summary>
    public static List<FormField> _transactionTypeSpecificFields;
    public static List<FormField> _transactionBaseFields;

    /// Async method: Loads the rental form fields from the server. returns "" if successful.
    public static async Task<string> LoadFieldsFromServer()
    {
        // Any failure, whether network, bad JSON or a missing property, lands in the catch and
        // becomes the returned message, so callers test the string instead of catching.
        try
        {
            // A new HttpClient is created per call and disposed when the method exits.
            using var client = new HttpClient();
            // Unlike the rental, transaction and ledger list requests, this URL carries no token.
            var url = $"{AppData.base_url_api}rentals_fields.php";
            var json = await client.GetStringAsync(url);

            // The body must be an object with baseFields and metaFields arrays; GetProperty throws
            // KeyNotFoundException when either is missing.
            var root = JsonDocument.Parse(json).RootElement;

            _baseFields = System.Text.Json.JsonSerializer.Deserialize<List<FormField>>(
                              root.GetProperty("baseFields").GetRawText());
            // If this second step fails, _baseFields already holds the new list while
            // _typeSpecificFields keeps its earlier value, which is null on a first load.
            _typeSpecificFields = System.Text.Json.JsonSerializer.Deserialize<List<FormField>>(
                                    root.GetProperty("metaFields").GetRawText());
        }
        catch (Exception ex)
        {
            return "Failed to load Rental fields: " + ex.Message;
        }
        return "";
    }

    /// Async method: Loads the transaction form fields from the server. returns "" if successful.
    public static async Task<string> LoadTransactionFieldsFromServer()
    {
        try
        {
            using var client = new HttpClient();
            var url = $"{AppData.base_url_api}transactions_fields.php";
            // GetStringAsync throws HttpRequestException on a non-success status, which the catch
            // below reports like any other failure.
            var json = await client.GetStringAsync(url);

            var root = JsonDocument.Parse(json).RootElement;

            _transactionBaseFields = System.Text.Json.JsonSerializer.Deserialize<List<FormField>>(
                              root.GetProperty("baseFields").GetRawText());
            // As in the rental loader, a failure here leaves the base list updated and the meta
            // list stale.
            _transactionTypeSpecificFields = System.Text.Json.JsonSerializer.Deserialize<List<FormField>>(
                                    root.GetProperty("metaFields").GetRawText());
        }
        catch (Exception ex)
        {
            return "Failed to load Transaction fields: " + ex.Message;
        }
        return "";
    }

    /// Async method Renders the rental form: base and meta fields
    public static async Task RenderForm(StackLayout FormFieldsContainer, ObservableCollection<RentalModel> Rentals, ObservableCollection<AssetModel> Assets, ObservableCollection<ClientModel> Clients, bool bUpdate = false)
    {
        // Only the visible rows are cleared; dynamicControls keeps its entries until each field
        // name is rendered again.
        FormFieldsContainer.Children.Clear();

        // Base fields are laid out before meta fields; LoadFieldsFromServer must have succeeded
        // first, since a null list throws here.
        foreach (var field in _baseFields)
        {
            FormFieldsContainer.Children.Add(CreateInputControl(field, dynamicControls, Rentals, Assets, Clients, bUpdate));
            // Awaiting a 1 ms delay after each row returns control to the dispatcher, so rows are
            // added one at a time instead of in a single blocking loop.
            await Task.Delay(1);
        }

        foreach (var field in _typeSpecificFields)
        {
            FormFieldsContainer.Children.Add(CreateInputControl(field, dynamicControls, Rentals, Assets, Clients, bUpdate));
            await Task.Delay(1);
        }
    }

    /// Async method Renders the transaction form: base and meta fields; rental_id picks among the rentals
    public static async Task RenderTransactionForm(StackLayout FormFieldsContainer, ObservableCollection<RentalModel> Rentals, bool bUpdate = false)
    {
        FormFieldsContainer.Children.Clear();

        foreach (var field in _transactionBaseFields)
        {
            // Assets and Clients are passed as null, so asset_id and client_id render as plain
            // numeric entries here; only rental_id becomes a searchable list of Rentals.
            FormFieldsContainer.Children.Add(CreateInputControl(field, dynamicControlsTransactions, Rentals, null, null, bUpdate));
            await Task.Delay(1);
        }

        foreach (var field in _transactionTypeSpecificFields)
        {
            FormFieldsContainer.Children.Add(CreateInputControl(field, dynamicControlsTransactions, Rentals, null, null, bUpdate));
            await Task.Delay(1);
        }
    }

    /// Create input control (Entry, Picker, DatePicker, etc.)
    private static View CreateInputControl(FormField field, Dictionary<string, View> controls, ObservableCollection<RentalModel> Rentals, ObservableCollection<AssetModel> Assets, ObservableCollection<ClientModel> Clients, bool bUpdate)
    {
        // The label is built first because the number case may strip '#' from its text before the
        // row is assembled.
        var label = new Label
        {
            Text = field.Label,
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        if (!bUpdate)
        {
            // This writes to the shared FormField object, so the blanked Value persists in the
            // loaded definitions; with bUpdate the control shows whatever Value was set
            // beforehand.
            field.Value = string.Empty; // Reset value if it's a new entry
        }

        View inputControl;
        // Type is trimmed and lower-cased, so " Date " selects the date case; a null Type reaches
        // default.
        switch (field.Type?.Trim().ToLowerInvariant())
        {
            case "text":
                var textEntry = new RadEntry
                {
                    Placeholder = field.Label,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Text = field.Value
                };
                textEntry.TextChanged += (s, e) =>
                {
                    // The input controls, on the transaction form as well, report edits through
                    // this same static RentalsPage.OnRentalEditing.
                    RentalsPage.OnRentalEditing();
                };
                inputControl = textEntry;
                break;

            case "number":
                // asset_id, client_id and rental_id are numbers shown as searchable lists of the
                // loaded assets, clients and rentals; Common.GetFieldData sends the chosen Id.
                if ((field.Name == "asset_id" && Assets != null) || (field.Name == "client_id" && Clients != null) || field.Name == "rental_id")
                {
                    // asset_id lists Assets, client_id lists Clients, and the remaining case,
                    // rental_id, lists Rentals.
                    System.Collections.IEnumerable items = field.Name == "asset_id" ? Assets : field.Name == "client_id" ? Clients : Rentals;
                    // The selection is found by comparing each Id's string form with Value: Value
                    // "12" selects the item with Id 12, while an empty or unmatched Value leaves
                    // nothing selected.
                    object selected = field.Name == "asset_id" ? Assets.FirstOrDefault(a => a.Id.ToString() == field.Value)
                                    : field.Name == "client_id" ? Clients.FirstOrDefault(c => c.Id.ToString() == field.Value)
                                    : Rentals.FirstOrDefault(r => r.Id.ToString() == field.Value);
                    // Rentals are shown and searched by AssetClientName, assets and clients by
                    // Name; the same path drives both display and Contains filtering.
                    string displayPath = field.Name == "rental_id" ? "AssetClientName" : "Name";
                    var comboBoxId = new RadComboBox
                    {
                        ItemsSource = items,
                        DisplayMemberPath = displayPath,
                        SelectedItem = selected,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Placeholder = "Select/Search " + field.Label.Replace("#", ""),
                        IsEditable = true,
                        SearchTextPath = displayPath,
                        IsFilteringEnabled = true,
                        OpenOnFocus = false,
                        SearchMode = SearchMode.Contains
                    };
                    // Removes every '#' from the label, so a label "Asset #" is shown as "Asset "
                    // beside the list.
                    label.Text = label.Text.Replace("#", "");
                    comboBoxId.SelectionChanged += (s, e) =>
                    {
                        RentalsPage.OnRentalEditing();
                    };

                    inputControl = comboBoxId;
                }
                else
                {
                    // Other numeric fields are free-text entries with a numeric keyboard; nothing
                    // here checks that the text is a number.
                    var numberEntry = new RadEntry
                    {
                        Placeholder = field.Label,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Text = field.Value,
                        Keyboard = Keyboard.Numeric
                    };
                    numberEntry.TextChanged += (s, e) =>
                    {
                        RentalsPage.OnRentalEditing();
                    };
                    inputControl = numberEntry;
                }
                break;

            case "decimal":
                // Identical to the plain number entry apart from the switch case; the value stays
                // as text and nothing here parses it.
                var decimalEntry = new RadEntry
                {
                    Placeholder = field.Label,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Text = field.Value,
                    Keyboard = Keyboard.Numeric
                };
                decimalEntry.TextChanged += (s, e) =>
                {
                    RentalsPage.OnRentalEditing();
                };
                inputControl = decimalEntry;
                break;

            case "date":
                // Value is parsed with DateTime.TryParse under the current culture; an empty or
                // unparsable Value, as on every new entry after the reset above, starts the picker
                // at today.
                var datePicker = new RadDatePicker
                {
                    DisplayStringFormat = "yyyy-MM-dd",
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Date = DateTime.TryParse(field.Value, out var date) ? date : DateTime.Today,
                    PickerMode = PickerMode.Dialog,
                    BackgroundColor = (Color)Application.Current.Resources["myRadDateTimeBg"]
                };
                datePicker.SelectionChanged += (s, e) =>
                {
                    RentalsPage.OnRentalEditing();
                };
                inputControl = datePicker;
                break;

            case "datetime":
                // Same fallback as the date picker, so a missing Value shows today at 00:00:00;
                // both pickers cast the myRadDateTimeBg resource to Color, which throws if the key
                // is absent.
                var dateTimePicker = new RadDateTimePicker
                {
                    DisplayStringFormat = "yyyy-MM-dd HH:mm:ss",
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Date = DateTime.TryParse(field.Value, out var datetime) ? datetime : DateTime.Today,
                    PickerMode = PickerMode.Dialog,
                    BackgroundColor = (Color)Application.Current.Resources["myRadDateTimeBg"]
                };
                dateTimePicker.SelectionChanged += (s, e) =>
                {
                    RentalsPage.OnRentalEditing();
                };
                inputControl = dateTimePicker;
                break;

            case "textarea":
                var editor = new Editor
                {
                    Text = field.Value,
                    AutomationId = field.Name
                };
                editor.TextChanged += (s, e) =>
                {
                    RentalsPage.OnRentalEditing();
                };
                inputControl = editor;
                break;

            case "checkbox":
                // Only the exact strings "true" and "1" check the box; "True" or "yes" leave it
                // unchecked because the comparison is case-sensitive.
                var checkBox = new RadCheckBox()
                {
                    AutomationId = field.Name,
                    IsChecked = field.Value == "true" || field.Value == "1",
                    VerticalOptions = LayoutOptions.Center
                };
                checkBox.IsCheckedChanged += (s, e) =>
                {
                    RentalsPage.OnRentalEditing();
                };
                inputControl = checkBox;
                break;

            case "select":
                // rental_type offers the lower-case hourly/daily/monthly that RentalModel.Period
                // and TransactionHeaderView compare against.
                var comboBox = new RadComboBox
                {
                    ItemsSource = field.Options,
                    SelectedItem = field.Options.Contains(field.Value) ? field.Value : null,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Placeholder = "Select " + field.Label,
                    IsEditable = (field.Name == "status") ? false : true
                };
                // Clearing the selection raises SelectionChanged with no item and does not count
                // as an edit; only a non-null pick calls OnRentalEditing. The stored Value is
                // preselected only when Options contains it exactly, and status is the only select
                // that refuses typed text.
                comboBox.SelectionChanged += (s, e) =>
                {
                    if (comboBox.SelectedItem != null)
                    {
                        RentalsPage.OnRentalEditing();
                    }
                };
                inputControl = comboBox;
                break;

            default:
                // Unknown types get a red label instead of an input, and it is still stored under
                // the field name in controls.
                inputControl = new Label
                {
                    Text = $"Unsupported field: {field.Name}",
                    TextColor = Colors.Red,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name
                };
                break;
        }

        // The indexer replaces any earlier control of the same name, so if two definitions share a
        // name only the later control is kept for reading back.
        controls[field.Name] = inputControl;

        // Each row is a one-row grid giving the label 35% and the control 65% of the width.
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(0.35, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(0.65, GridUnitType.Star) }
            },
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto }
            },
            ColumnSpacing = 6,
            Padding = new Thickness(0),
            Margin = new Thickness(0, 2)
        };

        grid.Add(label, 0, 0);
        grid.Add(inputControl, 1, 0);
        return grid;
    }

    // Return dictionary of data entered in the rental form.
    public static Dictionary<string, string> GetFieldData()
    {
        // Reads whatever dynamicControls holds, which is the latest control rendered under each
        // field name.
        return Common.GetFieldData(dynamicControls);
    }

    // Return dictionary of data entered in the transaction form.
    public static Dictionary<string, string> GetTransactionFieldData()
    {
        // Same, for the controls recorded by RenderTransactionForm.
        return Common.GetFieldData(dynamicControlsTransactions);
    }


    // List rentals from API server; asset and client names and photos come from the loaded lists
    public static async Task<string> LoadRentalsFromApi(ObservableCollection<RentalModel> Rentals,
                                               ObservableCollection<AssetModel> Assets,
                                               ObservableCollection<ClientModel> Clients,
                                               string searchRental = "")
    {
        try
        {
            using var httpClient = new HttpClient();

            // A null AppShell.jwt_token makes EscapeDataString throw ArgumentNullException, which
            // the last catch reports as an unexpected error.
            var token = Uri.EscapeDataString(AppShell.jwt_token);

            // A null search is sent as an empty search parameter.
            var url = $"{AppData.base_url_api}get_rentals.php?token={token}&search={Uri.EscapeDataString(searchRental ?? "")}";
            var response = await httpClient.GetAsync(url);

            // Non-success statuses are reported with code and reason, e.g. "Server returned error:
            // 401 Unauthorized", without reading the body.
            if (!response.IsSuccessStatusCode)
            {
                return $"Server returned error: {(int)response.StatusCode} {response.ReasonPhrase}";
            }

            var json = await response.Content.ReadAsStringAsync();

            RentalApiResponse result;
            try
            {
                // Case-insensitive matching lets JSON keys such as success, error and data fill
                // Success, Error and Data.
                result = System.Text.Json.JsonSerializer.Deserialize<RentalApiResponse>(json, new System.Text.Json.JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                });
            }
            catch (System.Text.Json.JsonException jsonEx)
            {
                return "Failed to parse rentals data: " + jsonEx.Message;
            }

            // Deserialize gives null when the body is the JSON literal null.
            if (result == null)
                return "Empty response from server.";

            if (!result.Success)
                return "Server error: " + (result.Error ?? "Unknown error");

            // Rentals is replaced only when at least one rental comes back.
            if (result.Data?.Count() > 0)
            {
                // Asset and client details come from the Assets and Clients lists in memory, so
                // those must be loaded before this call for names and photos to fill in; a rental
                // whose asset or client is not found keeps the server's values.
                Rentals.Clear();
                foreach (var rental in result.Data)
                {
                    // Matched by Id; with duplicate Ids the first item in the list wins.
                    var relatedAsset = Assets.FirstOrDefault(a => a.Id == rental.Asset_id);
                    if (relatedAsset != null)
                    {
                        rental.Asset_name = relatedAsset.Name;
                        rental.Asset_photo_url = relatedAsset.Photo_url;
                    }
                    var relatedClient = Clients.FirstOrDefault(c => c.Id == rental.Client_id);
                    if (relatedClient != null)
                    {
                        rental.Client_name = relatedClient.Name;
                        rental.Client_email = relatedClient.Email;
                        rental.Client_phone = relatedClient.Phone;
                        rental.Client_id_image_url = relatedClient.Id_image_url;
                    }
                    Rentals.Add(rental);
                }
            }
            else
            {
                // The check is against "" only, so a null search with no results also keeps the
                // list; e.g. searching "xyz" with no hits leaves the earlier rentals visible.
                if (searchRental == "") // Only clear Rentals when searchRental is empty, else keep existing Rentals
                {
                    Rentals.Clear();
                }
                // Unlike success, this returns non-empty text, so an empty result reaches callers
                // as a message even though the request succeeded.
                return "No rentals found.";
            }

            return "";
        }
        catch (HttpRequestException httpEx)
        {
            return "Network error: " + httpEx.Message;
        }
        catch (TaskCanceledException)
        {
            // TaskCanceledException is what HttpClient throws when its timeout elapses, which is
            // why it gets the timeout message.
            return "Request timed out. Please check your connection.";
        }
        catch (Exception ex)
        {
            // Placed after the specific catches, this takes anything else, including a null token
            // or a null Assets or Clients list.
            return "Unexpected error LoadRentalsFromApi() : " + ex.Message;
        }
    }

    // List the transactions of one rental from API server
    public static async Task<string> LoadTransactionsFromApi(int rentalId, ObservableCollection<TransactionModel> Transactions)
    {
        try
        {
            using var httpClient = new HttpClient();

            var token = Uri.EscapeDataString(AppShell.jwt_token);

            // rentalId goes into the query as a plain integer; only the token needs escaping.
            var url = $"{AppData.base_url_api}get_transactions.php?token={token}&rental_id={rentalId}";
            var response = await httpClient.GetAsync(url);

            if (!response.IsSuccessStatusCode)
            {
                return $"Server returned error: {(int)response.StatusCode} {response.ReasonPhrase}";
            }

            var json = await response.Content.ReadAsStringAsync();

            TransactionApiResponse result;
            try
            {
                result = System.Text.Json.JsonSerializer.Deserialize<TransactionApiResponse>(json, new System.Text.Json.JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                });
            }
            catch (System.Text.Json.JsonException jsonEx)
            {
                return "Failed to parse transactions data: " + jsonEx.Message;
            }

            if (result == null)
                return "Empty response from server.";

            if (!result.Success)
                return "Server error: " + (result.Error ?? "Unknown error");

            // A rental with no transactions yet shows an empty list.
            Transactions.Clear();
            // The list was cleared only after every check passed, so an error keeps earlier
            // transactions; a null Data adds nothing, leaving the list empty rather than keeping
            // old rows as LoadRentalsFromApi does.
            foreach (var transaction in result.Data ?? new List<TransactionModel>())
            {
                Transactions.Add(transaction);
            }

            return "";
        }
        catch (HttpRequestException httpEx)
        {
            return "Network error: " + httpEx.Message;
        }
        catch (TaskCanceledException)
        {
            return "Request timed out. Please check your connection.";
        }
        catch (Exception ex)
        {
            return "Unexpected error LoadTransactionsFromApi() : " + ex.Message;
        }
    }

    // The ledger of one rental (its periods and the summary) from API server
    public static async Task<(RentalLedgerResponse data, string error)> LoadLedgerFromApi(int rentalId)
    {
        // Every failure path returns null data with a message; success returns the ledger with an
        // empty error, so callers can test either part.
        try
        {
            using var httpClient = new HttpClient();

            var token = Uri.EscapeDataString(AppShell.jwt_token);

            var url = $"{AppData.base_url_api}get_rental_ledger.php?token={token}&rental_id={rentalId}";
            var response = await httpClient.GetAsync(url);

            if (!response.IsSuccessStatusCode)
            {
                return (null, $"Server returned error: {(int)response.StatusCode} {response.ReasonPhrase}");
            }

            var json = await response.Content.ReadAsStringAsync();

            LedgerApiResponse result;
            try
            {
                result = System.Text.Json.JsonSerializer.Deserialize<LedgerApiResponse>(json, new System.Text.Json.JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                });
            }
            catch (System.Text.Json.JsonException jsonEx)
            {
                return (null, "Failed to parse ledger data: " + jsonEx.Message);
            }

            if (result == null)
                return (null, "Empty response from server.");

            if (!result.Success)
                return (null, "Server error: " + (result.Error ?? "Unknown error"));

            // A success flag without data is its own outcome, reported as "No ledger found."
            if (result.Data == null)
                return (null, "No ledger found.");

            return (result.Data, "");
        }
        catch (HttpRequestException httpEx)
        {
            return (null, "Network error: " + httpEx.Message);
        }
        catch (TaskCanceledException)
        {
            return (null, "Request timed out. Please check your connection.");
        }
        catch (Exception ex)
        {
            return (null, "Unexpected error LoadLedgerFromApi() : " + ex.Message);
        }
    }

    // Helper models for API responses
    public class RentalApiResponse
    {
        /// <summary>
        /// Envelope of the rentals reply; a false Success with a null Error is reported as "Unknown
        /// error".
        /// </summary>
        public bool Success { get; set; }
        public string Error { get; set; }
        public List<RentalModel> Data { get; set; }
    }

    public class TransactionApiResponse
    {
        /// <summary>
        /// Data may be null on success, which LoadTransactionsFromApi treats as no transactions.
        /// </summary>
        public bool Success { get; set; }
        public string Error { get; set; }
        public List<TransactionModel> Data { get; set; }
    }

    public class LedgerApiResponse
    {
        /// <summary>
        /// Unlike the other envelopes, Data holds a single ledger object, not a list.
        /// </summary>
        public bool Success { get; set; }
        public string Error { get; set; }
        public RentalLedgerResponse Data { get; set; }
    }

}
