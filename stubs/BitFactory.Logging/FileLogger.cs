// Stands in for the BitFactory.Logging library (FileLogger, LogSeverity): appends one line per entry,
// "time  severity  message", to the log file (Windows-style "\" paths are taken as folder separators).
using System;
using System.IO;

namespace BitFactory.Logging
{
	public enum LogSeverity
	{
		Info = 1,
		Error = 2
	}

	public class FileLogger
	{
		private static readonly object _lock = new object();

		public string FileName { get; set; }

		public LogSeverity SeverityThreshold { get; }

		public FileLogger(string aFileName)
		{
			FileName = aFileName;
		}

		public void Log(LogSeverity aSeverity, object anObject)
		{
			string text = string.Format("{0:yyyy-MM-dd HH:mm:ss}  {1}  {2}", DateTime.Now, aSeverity, anObject) + Environment.NewLine;
			string path = FileName.Replace('\\', Path.DirectorySeparatorChar);
			lock (_lock)
			{
				string directoryName = Path.GetDirectoryName(path);
				if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
				{
					Directory.CreateDirectory(directoryName);
				}
				File.AppendAllText(path, text);
			}
		}
	}
}
