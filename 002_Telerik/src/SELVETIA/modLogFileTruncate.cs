/*
 * Measures and shrinks the SQL Server transaction log of a database through modDatabase.oSQL,
 * calling InitializeSQLServer(true) at each entry point. GetLogFileSize sums file sizes from
 * sys.master_files for the named database and reports the log size in megabytes. TruncateLogFile
 * runs a batch from BuildTruncateSQL that switches the database to simple recovery, shrinks the
 * log file and switches back to full recovery. An empty database name returns at once, and query
 * errors are swallowed.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [StandardModule()]
	sealed class modLogFileTruncate
	{
		static string BuildTruncateSQL(string DBName, string DBLog)
		{
			string BuildTruncateSQL = "";
			if (DBName.Length == 0)
				return BuildTruncateSQL;
			string SQL = "";
			modDatabase.InitializeSQLServer(true);
			string LogLogicalName = "";
			// db_id() means the connection's current database, and type 1 marks log files. The
			// last returned row supplies the logical name; with no rows it stays empty.
			SQL = "SELECT name FROM sys.master_files WHERE database_id = db_id() AND type = 1";
			var DT = modDatabase.oSQL.GetDataTable(SQL);
            foreach (System.Data.DataRow DR in DT.Rows)
            {
				LogLogicalName = Conversions.ToString(DR["name"]);
			}

			// Doubling ] keeps a name valid inside square brackets, so a]b becomes [a]]b].
			string SafeDBName = DBName.Replace("]", "]]");
			string SafeLogLogicalName = (LogLogicalName ?? "").Replace("]", "]]");
			SQL = string.Format("ALTER DATABASE [{0}] ", SafeDBName);
			// The shrink runs under simple recovery, and full recovery is set again afterwards.
			// The whole batch goes to ExecuteNonQuery as one string.
			SQL = SQL + "SET RECOVERY SIMPLE; ";
			SQL = SQL + string.Format("DBCC SHRINKFILE ([{0}], 1); ", SafeLogLogicalName);
			SQL = SQL + string.Format("ALTER DATABASE [{0}] ", SafeDBName);
			SQL = SQL + "SET RECOVERY FULL; ";
			BuildTruncateSQL = SQL;
			return BuildTruncateSQL;
		}

		internal static double GetLogFileSize(string DBName, ref string LogFileSizeMessage)
		{
			double functionReturnValue = 0.0;
			if (DBName.Length == 0)
				return functionReturnValue;
			string SQL = "";
			modDatabase.InitializeSQLServer(true);
			double DataFileSize = 0.0;
			double LogFileSize = 0.0;

            SQL = "with fs as ";
            SQL = SQL + "( ";
            SQL = SQL + " select database_id ";
            SQL = SQL + ",type ";
            // sys.master_files counts size in 8 KB pages, so size * 8.0 / 1024 gives megabytes;
            // for example, 1280 pages is 10 MB.
            SQL = SQL + ",size * 8.0 / 1024 size from sys.master_files ) ";
            SQL = SQL + " select name ";
            SQL = SQL + ",(select sum(size) ";
            SQL = SQL + " from fs where type = 0 and fs.database_id = db.database_id) ";
            SQL = SQL + " DataFileSizeMB ";
            SQL = SQL + ",(select sum(size) ";
            SQL = SQL + " from fs where type = 1 and fs.database_id = db.database_id) ";
            SQL = SQL + " LogFileSizeMB from sys.databases db ";
            // Single quotes are doubled so a name like a'b stays inside the string literal.
            SQL = SQL + "WHERE name = '" + DBName.Replace("'", "''") + "'";
			var DT = modDatabase.oSQL.GetDataTable(SQL);

            try
            {
                // Only a matching row sets the result and the message. With no row, the method
                // returns 0 and leaves LogFileSizeMessage as it was. Conversion errors are
                // ignored, and whatever was already set is returned.
                foreach(System.Data.DataRow DR in DT.Rows)
                {
                    DataFileSize = Conversions.ToDouble(DR["DataFileSizeMB"]);
                    LogFileSize = Conversions.ToDouble(DR["LogFileSizeMB"]);
                    functionReturnValue = LogFileSize;
                    LogFileSizeMessage = "Current Log File Size: " + Conversions.ToString(LogFileSize) + "MB";
                }
            }
            catch (Exception ex)
            {
            }

            return functionReturnValue;
		}

		internal static void TruncateLogFile(string DBName)
		{
			if (DBName.Length == 0)
				return;
			string SQL = "";
			modDatabase.InitializeSQLServer(true);

			string LogLogicalName = DBName + "_log";

            // Errors from building or running the batch are caught and dropped, so the caller gets
            // no sign of failure.
            try
            {
                SQL = BuildTruncateSQL(DBName, LogLogicalName);
                modDatabase.oSQL.ExecuteNonQuery(SQL);
            }
            catch (Exception ex)
            {
            }
        }
	}
}
