namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// Writes the updater's messages to NLog under the logger "Dorvanex.ApplicationUpdater", so
	/// they land wherever the application configured NLog to write.
	/// </summary>
	internal static class Logger
	{
		private static readonly NLog.Logger Log = NLog.LogManager.GetLogger("Dorvanex.ApplicationUpdater");

		public static void Write(string text)
		{
			Log.Info(text);
		}
	}
}
