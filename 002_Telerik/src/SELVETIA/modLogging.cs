/*
 * Provides the shared BitFactory FileLogger along with its folder and threshold settings. Static
 * fields initialise in textual order, so ErrorLogFilePath is set before _BitFactoryLogFilePath
 * copies it and the first Logger is built from that path. InstantiateLogging later sets the stored
 * threshold to Error, makes sure the folder exists and replaces Logger. WriteToLogFile borrows the
 * same logger for a one-off file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [StandardModule()]
	sealed class modLogging
	{
		internal static bool PerformDebugLogging = false;
		internal static string ErrorLogFilePath = Application.StartupPath + @"\Logs\";
		internal static bool WriteSQLToLog = true;

		#region BitFactoryLogFilePath

		private static string _BitFactoryLogFilePath = ErrorLogFilePath;
		internal static FileLogger Logger = new FileLogger(_BitFactoryLogFilePath + @"\Log.txt");
		internal static string BitFactoryLogFilePath
		{
			get
			{
				if (string.IsNullOrEmpty(_BitFactoryLogFilePath))
				{
					return Application.StartupPath + @"\Logs\";
				}
				else
				{
					return _BitFactoryLogFilePath;
				}
			}

			set
			{
				_BitFactoryLogFilePath = value;
			}
		}
		#endregion

		#region LogSeverityThreshold

		private static BitFactory.Logging.LogSeverity _BitFactoryLogSeverityThreshold;
		internal static BitFactory.Logging.LogSeverity LogSeverityThreshold
		{
			get
			{
				// The stored threshold is returned only when the logger's own threshold differs
				// from the enum default.
				if (modLogging.Logger.SeverityThreshold == default(LogSeverity))
				{
					return (LogSeverity)(_BitFactoryLogSeverityThreshold == LogSeverity.Info ? -1 : 0);
				}
				else
				{
					return _BitFactoryLogSeverityThreshold;
				}
			}

            set
            {
                _BitFactoryLogSeverityThreshold = value;
            }
        }

		#endregion

		/// <summary>
		/// Fills an ErrorEventArgs whose severity is always Error. Returns null if building it
		/// throws.
		/// </summary>
		internal static ErrorEventArgs CreateErroArgs(object Sender, string CurrentMethod, string ExString, string Comment, string SQL)
		{
			ErrorEventArgs ErrorArgs = null;
			try
			{
				ErrorArgs = new ErrorEventArgs();
				ErrorArgs.Sender = Sender;
				ErrorArgs.CurrentMethod = CurrentMethod;
				ErrorArgs.ExString = ExString;
				ErrorArgs.Error_Severity = ErrorEventArgs.ErrorSeverity.Error.ToString();
				ErrorArgs.Comment = Comment;
				ErrorArgs.SQL = SQL;
				return ErrorArgs;
			}
			catch (Exception ex)
			{
				return null;
			}

		}

		internal static void InstantiateLogging()
		{
			_BitFactoryLogSeverityThreshold = LogSeverity.Error;
			if (Directory.Exists(BitFactoryLogFilePath) == false)
			{
				Directory.CreateDirectory(_BitFactoryLogFilePath);
			}
			Logger = new FileLogger(BitFactoryLogFilePath + @"\Log.txt");
		}


		internal static void WriteToLogFile(string OriginatingRoutine, string ErrorMessage, string LogFileName)
		{
			// Changes the shared logger's file name for this call only, then restores the
			// previous file name so later Logger.Log calls write to the main log.
			string previousFileName = Logger.FileName;
			try
			{
				// LogFileName is appended directly to the folder path. With the default folder,
				// which ends in a backslash, a plain name such as "Sync.txt" lands inside Logs.
				Logger.FileName = BitFactoryLogFilePath + LogFileName;
				Logger.Log(LogSeverity.Error, OriginatingRoutine + "\r\n" + ErrorMessage);
			}
			finally
			{
				Logger.FileName = previousFileName;
			}
		}
	}
}
