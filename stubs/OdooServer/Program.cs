// Stand-in Odoo server (Odoo can't run here), for this project's tests and example: command-line entry point.
namespace OdooServer;

internal static class Program
{
    private static int Main(string[] args)
    {
        int port = 8069;
        string database = "odoo", user = "admin", password = "admin";
        for (int i = 0; i < args.Length; i++)
        {
            string? value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i])
            {
                case "--port" when value != null && int.TryParse(value, out int p): port = p; i++; break;
                case "--database" when value != null: database = value; i++; break;
                case "--user" when value != null: user = value; i++; break;
                case "--password" when value != null: password = value; i++; break;
                default:
                    Console.Error.WriteLine("usage: OdooServer [--port 8069] [--database odoo] [--user admin] [--password admin]");
                    return 2;
            }
        }

        using var server = new OdooStandInServer(port, database, user, password);
        using var stop = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
        server.Start();
        Console.WriteLine($"Stand-in Odoo server on {server.Url} (database '{database}', user '{user}'); Ctrl+C stops.");
        stop.Wait();
        return 0;
    }
}
