using MIRIVEL.Services;

namespace MIRIVEL;

public partial class RentalsPage : ContentPage
{
    private sealed partial class RentalItem
    {
    }
}
