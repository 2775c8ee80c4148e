/*
 * Adds a sealed nested partial class to the page, with an empty public constructor.
 */
using Microsoft.Maui.Controls;
namespace MIRIVEL;
public partial class RentalsPage : ContentPage
{
private sealed partial class tg
{
public tg()
{
}
}
}
