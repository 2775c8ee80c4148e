/*
 * Checks the map page: markers built from a new account's assets, an error popup when the server
 * cannot be reached, and the Dashboard button. To cut the server off, the process-wide
 * HttpClient.DefaultProxy is swapped for a proxy that points every request at a local port where
 * nothing listens. The original proxy is put back in finally, so later tests reach the server
 * again.
 */
using System.Net;
using System.Net.Sockets;
using static MiriVel.Tests.ReportsTests;
using static MiriVel.Tests.SettingsTests;

namespace MiriVel.Tests;

/// <summary>The map page's jobs, through the page as the host starts it, against the stand-in server.</summary>
[Collection("app")]
public class MapTests(AppFixture fixture)
{
    /// <summary>Sends the app's requests to a port nobody listens on, as when the server is down.</summary>
    sealed class ServerDown(int port) : IWebProxy
    {
        public ICredentials Credentials { get; set; }
        /// <summary>
        /// Every destination goes to the same loopback port, so the app cannot connect to any
        /// address it requests.
        /// </summary>
        public Uri GetProxy(Uri destination) => new($"http://127.0.0.1:{port}");
        /// <summary>
        /// Nothing bypasses the proxy, so even requests to a local server go through the closed
        /// port.
        /// </summary>
        public bool IsBypassed(Uri host) => false;
    }

    [Fact]
    public void AppearingShowsTheAccountsAssetsAsMarkers()
    {
        // A new account, so only the two assets saved below appear on the map.
        using var app = NewAccountLoggedIn(fixture, out _, out _);
        Save("save_asset.php", "asset_id", ("name", "Jetski M1"), ("type", "boat"), ("latitude", "10.3157"), ("longitude", "123.8854"));
        // The second asset has no coordinates, so it shows as lat 0, long 0. Only one of the two
        // counts as having a position, hence "1 of 2".
        Save("save_asset.php", "asset_id", ("name", "Tent M2"), ("type", "equipment"), ("status", "maintenance"));
        Do(app, "tap LabelMapView");
        string screen = app.Show();

        Assert.Equal("MapViewPage", app.CurrentPage.GetType().Name);
        Assert.Contains("Label: Assets Map View", screen);
        Assert.Contains("WebView MyWebView: Asset map 1 of 2 assets have a position.", screen);
        Assert.Contains("Jetski M1 - available - lat 10.3157, long 123.8854", screen);
        Assert.Contains("Tent M2 - maintenance - lat 0, long 0", screen);
        Assert.IsType<HtmlWebViewSource>(app.OnUi(() => app.Find<WebView>("MyWebView").Source));
    }

    [Fact]
    public void AFailingServerGivesTheErrorPopup()
    {
        using var app = fixture.LoggedIn();
        // Port 0 lets the OS pick a free port. Stopping the listener leaves that port closed, so
        // connecting to it is refused.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var proxy = HttpClient.DefaultProxy;
        // Set only around the tap that opens the map page.
        HttpClient.DefaultProxy = new ServerDown(port);
        try
        {
            Do(app, "tap LabelMapView");
        }
        finally
        {
            HttpClient.DefaultProxy = proxy;
        }

        // The refused connection appears as an error message in the popup, and no crash is
        // recorded.
        Assert.Contains("Label MessageLabel: Error 1 : Connection refused", app.Show());
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void DashboardReturnsToTheDashboard()
    {
        using var app = fixture.LoggedIn();
        Do(app, "tap LabelMapView", "tap Dashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }
}
