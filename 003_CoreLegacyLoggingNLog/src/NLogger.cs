/*
 * Sets up a process-wide NLog configuration once, when the class is first used, and exposes one
 * shared instance for writing log entries. The static constructor builds Current through the
 * private constructor, which replaces LogManager.Configuration with a text file target and then
 * gets a named logger. Callers write through Current, and the static AllowExtendedLog flag decides
 * whether debug messages also reach the file.
 */
using System;
using System.Diagnostics;
using System.Text;

using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;

namespace Core.Legacy.Logging.NLog
{
	public class NLogger
	{
		public static readonly NLogger Current;

		private readonly Logger _logger;
		
		public static bool AllowExtendedLog { get; set; }
		
		private NLogger()
		{
			// Each line carries a timestamp, the upper-cased level and the message; the
			// onexception block adds the exception text and stack trace only when an exception is
			// attached.
			const string LAYOUT = "${date:format=yyyy-MM-dd HH\\:mm\\:ss} | ${uppercase:${level}} | ${message} ${onexception:${newline}${literal:text=****Исключение****}${newline}${exception:format=tostring}${newline}${literal:text=Stack Trace:} ${stacktrace}}";
			
			var aConfig = new LoggingConfiguration();

			// The file rolls over daily, archives are named by date and compressed, and at most 31
			// are kept, so about a month of history.
			var txtLogTarget = new FileTarget("logFile")
			                   	{
			                   		Layout = LAYOUT,
			                   		FileName = "Logs/main.log",
			                   		ArchiveEvery = FileArchivePeriod.Day,
			                   		ArchiveDateFormat = "yyyy-MM-dd",
			                   		ArchiveNumbering = ArchiveNumberingMode.Date,
			                   		MaxArchiveFiles = 31,
			                   		Encoding = Encoding.UTF8,
			                   		EnableArchiveFileCompression = true
			                   	};

			var jsonLogTarget = new FileTarget("jsonLogFile")
			                    	{
			                    		Layout = new JsonLayout
			                    		         	{
			                    		         		IncludeAllProperties = true,
			                    		         		Attributes =
			                    		         			{
			                    		         				new JsonAttribute("time", "${longdate}"),
			                    		         				new JsonAttribute("level", "${level:upperCase=true}"),
			                    		         				new JsonAttribute("message", "${message}") {EscapeUnicode = false},
			                    		         				new JsonAttribute("exception", " ${exception:format=@:innerFormat:@}"),
			                    		         				new JsonAttribute("eventProperties", new JsonLayout
			                    		         				                                     	{
			                    		         				                                     		IncludeAllProperties = true,
			                    		         				                                     		MaxRecursionLimit = 0
			                    		         				                                     	}) {Encode = false}
			                    		         			}
			                    		         	},
			                    		FileName = "Logs/main.json",
			                    		ArchiveEvery = FileArchivePeriod.Day,
			                    		ArchiveDateFormat = "yyyy-MM-dd",
			                    		ArchiveNumbering = ArchiveNumberingMode.Date,
			                    		MaxArchiveFiles = 31,
			                    		Encoding = Encoding.UTF8
			                    	};

			// Sends every level, Trace through Fatal, to the text file.
			aConfig.AddRuleForAllLevels(txtLogTarget);
			aConfig.AddTarget(txtLogTarget);
			
            // Assigning this replaces any NLog setup loaded earlier for the whole process.
            LogManager.Configuration = aConfig;

			_logger = LogManager.GetLogger("NLogger");
		}
		
		/// <summary>
		/// Runs once before the type is first used, so Current is ready for every caller.
		/// </summary>
		static NLogger()
		{
			Current = new NLogger();
		}

		public void WriteInfo(string iText, params object[] iParams)
		{
			_logger.Info(iText, iParams);
		}

		public void WriteException(Exception iException)
		{
			_logger.Error(iException, iException.Message);
		}

		public void WriteDebugInfo(string iText, params object[] iParams)
		{
			// AllowExtendedLog starts as false, so debug text stays out of the file until a caller
			// turns it on.
			if (AllowExtendedLog)
				_logger.Info(iText, iParams);

			// Debug.WriteLine is compiled only in builds that define DEBUG.
			Debug.WriteLine(iText, iParams);
		}
	}
}
