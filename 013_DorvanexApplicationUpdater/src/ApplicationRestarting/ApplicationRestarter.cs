using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dorvanex.ApplicationUpdater.ApplicationRestarting
{
	/// <summary>
	/// Starts the application's executable again; AppUpdater.ScheduleApplicationRestartOnExit calls
	/// it while the process exits, so the new copy starts from the replaced files.
	/// </summary>
	public static class ApplicationRestarter
	{
		public static void RunRestarter(string[] args)
		{
			var exePath = Application.ExecutablePath;
			Process.Start(new ProcessStartInfo(exePath, string.Join(" ", args.Select(a => "\"" + a + "\"")))
			{
				UseShellExecute = false,
				WorkingDirectory = Path.GetDirectoryName(exePath)
			});
		}
	}
}
