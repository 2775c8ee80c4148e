/*
 * Wraps a Telerik busy indicator in a reusable view; calling Show turns its visibility and busy
 * state on together, or off when passed false.
 */
using Telerik.Maui;
using Telerik.Maui.Controls;

namespace MIRIVEL;

public partial class BusyIndicatorView : ContentView
{
    public BusyIndicatorView()
    {
        InitializeComponent();
    }
    public void Show(bool benable = true)
    {

        if (benable)
        {
            BusyIndicator.IsVisible = true;
            BusyIndicator.IsBusy = true;
        }
        else
        {
            BusyIndicator.IsVisible = false;
            BusyIndicator.IsBusy = false;
        }
    }
}
