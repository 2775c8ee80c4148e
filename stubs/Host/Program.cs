// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// the program's start. It starts the app (HostSession) and reads the user's commands from standard
// input, one a line, so a run can also be a script piped in.
using MiriVel.Host;

var dataDir = Environment.GetEnvironmentVariable("MIRIVEL_DATA");
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--data" && i + 1 < args.Length)
        dataDir = args[++i];
    else if (args[i] is "--help" or "-h")
    {
        Console.WriteLine("Host [--data DIR]   (data folder: --data, else env MIRIVEL_DATA, else ./data/host; the server address comes from env MIRIVEL_SERVER, read by the app)");
        Console.WriteLine(HostSession.Help);
        return 0;
    }
}
if (string.IsNullOrWhiteSpace(dataDir))
    dataDir = Path.Combine(".", "data", "host");

var piped = Console.IsInputRedirected;
HostSession session;
try
{
    Console.WriteLine($"[host] starting MiriVel (data: {Path.GetFullPath(dataDir)})");
    session = HostSession.Start(dataDir, Console.Out);
}
catch (Exception e)
{
    Console.Error.WriteLine($"[host] the app did not start: {e.GetBaseException().GetType().Name}: {e.GetBaseException().Message}");
    Console.Error.WriteLine(e);
    return 1;
}

using (session)
{
    Console.WriteLine("[host] ready; type help for the commands");
    while (!session.QuitRequested)
    {
        if (!piped)
            Console.Write("> ");
        var line = Console.ReadLine();
        if (line == null)
            break;
        if (piped && line.Trim().Length > 0)
            Console.WriteLine("> " + line.Trim());
        session.Run(line);
    }
}
return 0;
