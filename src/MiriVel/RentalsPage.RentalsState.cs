/*
 * Declares a sealed, nested state class for the rentals page, constructible with no arguments.
 */
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls;
using System.Text.Json;

namespace MIRIVEL
{
    public partial class RentalsPage : ContentPage
    {
        private sealed partial class RentalsState
        {
            /// <summary>
            /// Takes no arguments and runs no code, so creating an instance has no side effects.
            /// </summary>
            public RentalsState()
            {
            }
        }
    }
}
