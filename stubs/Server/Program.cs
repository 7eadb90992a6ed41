// Stand-in for the game's server: starts GameServer on the client's ports with a data folder.
// Usage: dotnet run --project stubs/Server -- <data folder> [seconds]
using System;
using System.Threading;

static class Program
{
	static void Main(string[] args)
	{
		string folder = args.Length > 0 ? args[0] : "stubs/Server/data";
		using (new GameServer(folder, 9898, 9899))
		{
			Console.WriteLine("game server stand-in on 127.0.0.1:9898 (HTTP) and :9899 (TCP), data " + folder);
			if (args.Length > 1) Thread.Sleep(TimeSpan.FromSeconds(double.Parse(args[1])));
			else Thread.Sleep(Timeout.Infinite);
		}
	}
}
