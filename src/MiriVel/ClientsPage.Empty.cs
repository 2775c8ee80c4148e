using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using MIRIVEL.Assets;
using MIRIVEL.Clients;
using MIRIVEL.Rentals;
using MIRIVEL.Services;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Web;

namespace MIRIVEL;


public partial class ClientsPage : ContentPage
{
}
