// The stand-in for the app's PHP backend: the program. Usage:
//   dotnet run --project stubs/Server -- [--urls http://127.0.0.1:5080] [--data DIR]
// DIR defaults to ./data; on first start the shipped seed (seed/seed.json) is copied there.
using MiriVel.Server;

string url = "http://127.0.0.1:5080";
string data = Path.Combine(Directory.GetCurrentDirectory(), "data");
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--urls") url = args[++i].Split(';')[0];
    else if (args[i] == "--data") data = args[++i];
}

var app = MiriVelServer.Create(url, data);
Console.WriteLine($"[server] data folder {Path.GetFullPath(data)}; seed sign-in: account 1001, user admin, password password1");
await app.RunAsync();
