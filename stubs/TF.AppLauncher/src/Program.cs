// Stand-in for TF.AppLauncher.exe (the maker's launcher, not in the sources): the Home program's
// automatic restart (MainWindow.timer4_Tick) starts it as `TF.AppLauncher.exe "<exe path>" <seconds>`
// and closes; the launcher waits the given seconds, then starts the exe again.
using System;
using System.Diagnostics;
using System.Threading;

namespace TF.AppLauncher
{
	static class Program
	{
		static int Main(string[] args)
		{
			int delay = 0;
			if (args.Length < 1 || (args.Length > 1 && !int.TryParse(args[1], out delay)))
			{
				Console.Error.WriteLine("usage: TF.AppLauncher.exe \"<exe path>\" [<delay seconds>]");
				return 1;
			}
			Thread.Sleep(TimeSpan.FromSeconds(Math.Max(0, delay)));
			ProcessStartInfo psi = new ProcessStartInfo(args[0]);
			psi.UseShellExecute = false;
			psi.WorkingDirectory = Environment.CurrentDirectory;
			Process.Start(psi);
			return 0;
		}
	}
}
