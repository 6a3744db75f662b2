// Start command: `dotnet run --project host -- [--data DIR] [--version X]`; reads typed commands from standard input.
using System;
using System.IO;

public static class Program {
	public static void Main(string[] args) {
		string data = Path.Combine(Directory.GetCurrentDirectory(), "data");
		string version = null;
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--data") {
				data = args[i + 1];
			} else if (args[i] == "--version") {
				version = args[i + 1];
			}
		}
		Session session = new Session(data, version);
		Console.Write(session.StartOutput);
		string line;
		while (!session.Ended && (line = Console.ReadLine()) != null) {
			Console.Write(session.Do(line));
		}
	}
}
