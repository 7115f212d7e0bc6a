// The host's part: starts the game at the main menu and reads commands from standard input.
// Options: --screen WxH, --prefs FILE.
using System;

namespace Example
{
	static class Program
	{
		static int Main(string[] args)
		{
			int width = 1280, height = 720;
			string prefs = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--screen")
				{
					string[] wh = args[i + 1].Split('x');
					width = int.Parse(wh[0]); height = int.Parse(wh[1]);
				}
				else if (args[i] == "--prefs") prefs = args[i + 1];
				else { Console.Error.WriteLine("unknown option " + args[i]); return 2; }
			}
			var host = new Host(prefs, width, height);
			Console.WriteLine(host.Report());
			string line;
			while (!host.Quit && (line = Console.ReadLine()) != null)
			{
				if (line.Trim().Length == 0) continue;
				Console.WriteLine("> " + line.Trim());
				Console.WriteLine(host.Do(line));
			}
			return 0;
		}
	}
}
