// Stand-in for SQL Server, for this project's tests and start script (start.sh, stubs/standins.sh):
// a console program that speaks a small part of TDS 7.4 on 127.0.0.1 and keeps its data in
// memory. This file: arguments, running seed.sql (split on lines holding only GO), accepting
// connections (a thread each) and stopping on SIGTERM / Ctrl+C.
//   dotnet SqlServerStandIn.dll [--port 1433] [--user sa] [--password Passw0rd] [--seed PATH] [--verbose]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        int port = 1433; bool verbose = false;
        string seed = Path.Combine(AppContext.BaseDirectory, "seed.sql");
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i], value = i + 1 < args.Length ? args[i + 1] : null;
            if (a == "--verbose") { verbose = true; continue; }
            if (value == null || !(a == "--port" ? int.TryParse(value, out port) : a is "--user" or "--password" or "--seed"))
            {
                Console.Error.WriteLine("usage: SqlServerStandIn [--port 1433] [--user sa] [--password Passw0rd] [--seed seed.sql] [--verbose]");
                return 2;
            }
            if (a == "--user") Store.User = value;
            if (a == "--password") Store.Password = value;
            if (a == "--seed") seed = value;
            i++;
        }
        if (!RunSeed(seed)) return 1;

        var listener = new TcpListener(IPAddress.Loopback, port);
        try { listener.Start(); }
        catch (SocketException e) { Console.Error.WriteLine($"cannot listen on 127.0.0.1:{port}: {e.Message}"); return 1; }
        bool stopping = false;
        void Stop(PosixSignalContext c) { c.Cancel = true; stopping = true; listener.Stop(); }
        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
        using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
        Console.WriteLine($"listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");

        int spid = 50;
        while (true)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (Exception) when (stopping) { break; }
            catch (SocketException) { continue; }
            client.NoDelay = true;
            var conn = new TdsConnection(client.GetStream(), Interlocked.Increment(ref spid), verbose);
            new Thread(conn.Run) { IsBackground = true, Name = "tds" }.Start();
        }
        Console.WriteLine("stopped");
        return 0;
    }

    /// <summary>Runs the seed script through the same code as a client batch, part by part.</summary>
    static bool RunSeed(string path)
    {
        if (!File.Exists(path)) { Console.Error.WriteLine($"seed script not found: {path}"); return false; }
        var ses = new Session();
        foreach (string part in Regex.Split(File.ReadAllText(path), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            foreach (var r in Batch.Run(ses, part))
                if (r.Error != null) { Console.Error.WriteLine($"{path}: error {r.Error.Number}: {r.Error.Message}"); return false; }
        return true;
    }
}
