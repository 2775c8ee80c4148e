/*
 * Wraps a Telerik RadDataGrid and a transaction header view in a MAUI content view, exposing both
 * and a bindable ItemsSource that forwards each new value straight to the grid.
 */
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.DataGrid;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Diagnostics.CodeAnalysis;

namespace MIRIVEL;

public partial class TransactionsGridViewControl : ContentView
{
    /// <summary>
    /// Only this property's changes reach the grid; setting Grid.ItemsSource directly bypasses it
    /// and leaves this value stale.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(
            nameof(ItemsSource),
            typeof(object),
            typeof(TransactionsGridViewControl),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                if (bindable is TransactionsGridViewControl control)
                {
                    control.TransactionsGrid.ItemsSource = newValue;
                }
            });

    public TransactionsGridViewControl()
    {
        // Creates TransactionsGrid and TransactionHeader1 from the XAML, so it must run before
        // either is used.
        InitializeComponent();
    }

    public RadDataGrid Grid => TransactionsGrid;

    public TransactionHeaderView Header => TransactionHeader1;

    public object ItemsSource
    {
        get => GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

}
