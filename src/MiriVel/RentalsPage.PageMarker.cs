/*
 * Nests inside the partial RentalsPage a private sealed class holding no state.
 */
using Microsoft.Maui.Controls;

namespace MIRIVEL;

public partial class RentalsPage : ContentPage
{
    private sealed class PageMarker
    {
        public PageMarker()
        {
        }
    }
}
