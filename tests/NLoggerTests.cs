/*
 * Writes an info line with a unique text through NLogger, flushes NLog so the text reaches disk,
 * and checks that Logs/main.log under the test directory contains it.
 */
using System;
using System.IO;
using Core.Legacy.Logging.NLog;
using NLog;
using Xunit;

namespace KkmManager.Tests
{
	public class NLoggerTests
	{
		[Fact]
		public void WriteInfo_writes_the_text_into_the_log_file()
		{
			var text = "проверка журнала " + Guid.NewGuid();
			NLogger.Current.WriteInfo(text);
			LogManager.Flush();

			var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "main.log");
			Assert.Contains(text, File.ReadAllText(file));
		}
	}
}
