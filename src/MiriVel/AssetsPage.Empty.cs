namespace MIRIVEL;

public partial class AssetsPage : ContentPage
{
}
