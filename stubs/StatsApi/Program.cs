// Stands in for the game's public stats web API: starts StatsApiServer until it is ended.
//   dotnet run --project stubs/StatsApi -- --port 5080 --data stubs/StatsApi/data.json
using System;
using System.IO;
using System.Threading;

namespace StatsApi
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = 5080;
            string data = "stubs/StatsApi/data.json";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            using var server = new StatsApiServer(File.ReadAllText(data), port);
            server.Start();
            Console.WriteLine($"Stats API stand-in listening on http://127.0.0.1:{port}/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
