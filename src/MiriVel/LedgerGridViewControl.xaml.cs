/*
 * Builds a ledger view in code: a transaction header row above a read-only data grid with ten
 * fixed text columns, selected by whole row. Styles resolve through this view's own resources
 * first, then the application's.
 */
using System.Web;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.DataGrid;

namespace MIRIVEL;

public partial class LedgerGridViewControl : ContentView
{
    private Grid LedgerGridView;
    private TransactionHeaderView TransactionHeader3;
    private RadDataGrid LedgerGrid;

    public LedgerGridViewControl()
    {
        InitializeComponent();
    }

    // The host page feeds the ledger rows and its header through these, as TransactionsGridViewControl.
    public object ItemsSource { get => LedgerGrid.ItemsSource; set => LedgerGrid.ItemsSource = value; }
    public TransactionHeaderView Header => TransactionHeader3;

    private void InitializeComponent()
    {
        Resources.Add("ImageUrlConverter", new ImageUrlConverter());
        Resources.Add("ZoomIconVisibilityConverter", new ZoomIconVisibilityConverter());
        Resources.Add("AmountFormatConverter", new AmountFormatConverter());

        LedgerGridView = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            },
            Padding = new Thickness(5)
        };

        TransactionHeader3 = new TransactionHeaderView();
        var headerLayout = new VerticalStackLayout { Padding = new Thickness(10) };
        Grid.SetRow(headerLayout, 0);
        headerLayout.Children.Add(TransactionHeader3);
        LedgerGridView.Children.Add(headerLayout);

        LedgerGrid = new RadDataGrid
        {
            AutoGenerateColumns = false,
            CanUserResizeColumns = true,
            UserEditMode = DataGridUserEditMode.None,
            SelectionUnit = DataGridSelectionUnit.Row,
            CanUserExpandMultipleRowDetails = false
        };
        Grid.SetRow(LedgerGrid, 1);
        LedgerGrid.SetValue(RadDataGrid.SelectionStyleProperty, FindResource("myGridDataRowSelectedStyle"));
        LedgerGrid.SetValue(RadDataGrid.AlternateRowBackgroundStyleProperty, FindResource("myGridDataRowAlternativeStyle"));
        LedgerGrid.SetValue(VisualElement.BackgroundColorProperty, FindResource("myGridDataBg"));

        LedgerGrid.Columns.Add(CreateColumn("Period", "Period", 120d, null));
        LedgerGrid.Columns.Add(CreateColumn("Status", "status", 80d, null));
        LedgerGrid.Columns.Add(CreateColumn("Invoice", "Invoice", 100d, false));
        LedgerGrid.Columns.Add(CreateColumn("Billed", "Billed", 100d, false));
        LedgerGrid.Columns.Add(CreateColumn("Paid", "Paid", 100d, false));
        LedgerGrid.Columns.Add(CreateColumn("Adjustment", "Adjustment", 100d, false));
        LedgerGrid.Columns.Add(CreateColumn("Penalty", "Penalty", 100d, false));
        LedgerGrid.Columns.Add(CreateColumn("PaymentDate", "Payment Date", 100d, null));
        LedgerGrid.Columns.Add(CreateColumn("Balance", "Balance", 100d, false));
        LedgerGrid.Columns.Add(CreateColumn("NotesText", "NotesText", 200d, false));

        LedgerGridView.Children.Add(LedgerGrid);
        Content = LedgerGridView;
    }

    private DataGridTextColumn CreateColumn(string propertyName, string headerText, double width, bool? canUserFilter)
    {
        var column = new DataGridTextColumn
        {
            PropertyName = propertyName,
            HeaderText = headerText,
            Width = width
        };
        // Null leaves the grid's default filtering untouched; only an explicit true or false
        // overrides it.
        if (canUserFilter.HasValue)
        {
            column.CanUserFilter = canUserFilter.Value;
        }
        column.SetValue(DataGridColumn.HeaderStyleProperty, FindResource("HeaderStyle"));
        return column;
    }

    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }
        // Falls back to application-wide resources when this view's dictionary lacks the key.
        return Application.Current.Resources[key];
    }
}
