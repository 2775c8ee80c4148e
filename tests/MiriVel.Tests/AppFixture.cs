using System.Net;
using System.Net.Sockets;
using MiriVel.Host;
using MiriVel.Server;
using Microsoft.AspNetCore.Builder;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiriVel.Tests;

/// <summary>
/// The stand-in server on a free port, shared by every test: MIRIVEL_SERVER points the app at it
/// before the app reads the setting. Each test starts the app afresh with <see cref="StartApp"/>.
/// </summary>
public sealed class AppFixture : IDisposable
{
    public WebApplication Server { get; }
    public Store Store { get; }
    public string Root { get; } = Directory.CreateTempSubdirectory("mirivel-tests-").FullName;

    public AppFixture()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string url = $"http://127.0.0.1:{port}";
        Environment.SetEnvironmentVariable("MIRIVEL_SERVER", url);
        Server = MiriVelServer.Create(url, Path.Combine(Root, "server"));
        Server.StartAsync().GetAwaiter().GetResult();
        Store = MiriVelServer.StoreOf(Server);
    }

    /// <summary>Starts the app as stubs/Host does, with a data folder of its own unless one is given.</summary>
    public HostSession StartApp(string dataDir = null)
        => HostSession.Start(dataDir ?? Path.Combine(Root, "host-" + Guid.NewGuid().ToString("N")));

    /// <summary>Starts the app and logs in with the seed's administrator.</summary>
    public HostSession LoggedIn(string username = "admin", string password = "password1")
    {
        var app = StartApp();
        app.Run("set LoginAccount 1001");
        app.Run("set LoginUsername " + username);
        app.Run("set LoginPassword " + password);
        app.Run("tap LoginButton");
        return app;
    }

    public void Dispose()
    {
        Server.StopAsync().GetAwaiter().GetResult();
        Environment.SetEnvironmentVariable("MIRIVEL_SERVER", null);
        Directory.Delete(Root, true);
    }
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<AppFixture> { }
