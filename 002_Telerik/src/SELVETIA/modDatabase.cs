/*
 * Holds the program's shared database access: the SQL Server connection string and its
 * DAL.SQLServer object, a derived string that points at the SELVETIA catalog, and the path and
 * object for the VistaDB settings database. InitializeSQLServer builds oSQL from _cnSQL, so that
 * string must be set first, and it refreshes cnSELVETIA through SetSELVETIAConnectionString.
 * SQLText and GetMaxTimeModifiedFromSQLTable turn values into literals for SQL built as text.
 * CleanSettingsDbOfMissingConnectionStrings checks settings rows against the *.cn files in the
 * program folder and, if the user agrees, deletes the settings of files that are gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BitFactory.Logging;
using DAL;
using System.Data;
using System.Collections;
using System.IO;
using System.Diagnostics;
using Telerik.WinControls;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Reflection;

namespace SELVETIA
{
    [StandardModule]
    internal sealed class modDatabase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool _UseBELNELIX64Bit;
        /// <summary>
        /// Settings file in a Settings folder under the executable's directory, fixed when the type
        /// initializes. CleanSettingsDbOfMissingConnectionStrings opens this path directly instead
        /// of going through oVDB.
        /// </summary>
        public static string _cnVDB = Application.StartupPath + @"\Settings\Settings.db";
        /// <summary>
        /// Both places in InitializeSQLServer that create a DAL.SQLServer read their connection
        /// string from here. It is empty until other code assigns it.
        /// </summary>
        public static string _cnSQL = "";
        private static DAL.SQLServer _oSQL = null;
        private static string _cnSELVETIA = "";
        private static VistaDB _oVDB = null;
        public static bool UseBELNELIX64Bit
        {
            get
            {
                bool result = modDatabase._UseBELNELIX64Bit;
                return result;
            }
            set
            {
                modDatabase._UseBELNELIX64Bit = value;
            }
        }
        internal static void SetDatabaseConnectionsForStartup()
        {
        }

        /// <summary>
        /// Runs three stages, each in its own try block, so a failure in one does not stop the
        /// next. With the default ReconnectIfMasterDB of true, a new DAL.SQLServer is built on
        /// every call. With false, an existing object is kept unless its connection string is blank
        /// or holds only the network-library setting.
        /// </summary>
        public static void InitializeSQLServer(bool ReconnectIfMasterDB = true)
        {
            try
            {
                bool usesMaster;
                // The match is case-sensitive and needs the trailing semicolon, so "Initial
                // Catalog=master;" is not treated as Master.
                if (Strings.InStr(modDatabase._cnSQL, "Initial Catalog=Master;", CompareMethod.Binary) > 0)
                {
                    usesMaster = true;
                }
                else
                {
                    // If oSQL is still null, this throws. The catch swallows it and leaves oSQL
                    // null, so the next stage creates the object.
                    usesMaster = (Strings.InStr(modDatabase.oSQL.ConnectionString, "Initial Catalog=Master;", CompareMethod.Binary) > 0);
                }
                bool isMaster = usesMaster;
                if (isMaster)
                {
                    bool reconnect = ReconnectIfMasterDB;
                    if (reconnect)
                    {
                        // Dropping the object makes the next stage build a fresh one from _cnSQL.
                        modDatabase.oSQL = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            try
            {
                bool shouldConnect;
                // A missing object is always created. An existing one is rebuilt only when
                // ReconnectIfMasterDB is true, whether or not it pointed at Master.
                if (modDatabase.oSQL != null)
                {
                    shouldConnect = ReconnectIfMasterDB;
                }
                else
                {
                    shouldConnect = true;
                }
                bool connect = shouldConnect;
                if (connect)
                {
                    DAL.SQLServer oSQL = new DAL.SQLServer();
                    oSQL.ConnectionString = modDatabase._cnSQL;
                    modDatabase.oSQL = oSQL;
                    modDatabase.oSQL.InitializeLogging(modLogging.ErrorLogFilePath);
                    // cnSELVETIA is derived again from the same source string whenever oSQL is
                    // replaced, so the two stay in step.
                    modDatabase.cnSELVETIA = modDatabase.SetSELVETIAConnectionString(modDatabase._cnSQL);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception error = ex;
                // Only this stage writes its error to the shared log, with the method name. The
                // other two stages stay silent.
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + error.ToString());
                ProjectData.ClearProjectError();
            }

            try
            {
                // Both comparisons are exact and case-sensitive, and | evaluates both of them. If
                // oSQL is null, the exception is swallowed and nothing is rebuilt.
                bool isUnset = Operators.CompareString(modDatabase.oSQL.ConnectionString, "", false) == 0 | Operators.CompareString(modDatabase.oSQL.ConnectionString, "Network Library=DBMSSOCN;", false) == 0;
                if (isUnset)
                {
                    DAL.SQLServer oSQL2 = new DAL.SQLServer();
                    oSQL2.ConnectionString = modDatabase._cnSQL;
                    modDatabase.oSQL = oSQL2;
                    modDatabase.oSQL.InitializeLogging(modLogging.ErrorLogFilePath);
                    modDatabase.cnSELVETIA = modDatabase.SetSELVETIAConnectionString(modDatabase._cnSQL);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Doubles each single quote, trims outer spaces, and then wraps the text in quotes, so "
        /// it's " becomes 'it''s'.
        /// </summary>
        internal static string SQLText(string sText)
        {
            string result = "'" + Strings.Trim(Strings.Replace(sText, "'", "''", 1, -1, CompareMethod.Binary)) + "'";
            return result;
        }

        public static DAL.SQLServer oSQL
        {
            get
            {
                DAL.SQLServer result = modDatabase._oSQL;
                return result;
            }
            set
            {
                modDatabase._oSQL = value;
            }
        }

        public static string cnSELVETIA
        {
            get
            {
                string result = modDatabase._cnSELVETIA;
                return result;
            }
            set
            {
                modDatabase._cnSELVETIA = value;
            }
        }

        /// <summary>
        /// Keeps the first "key=value;" pair, drops the second, and puts "Initial Catalog=SELVETIA;"
        /// in its place. For example, "Data Source=S;Initial Catalog=X;User ID=u;" becomes "Data
        /// Source=S;Initial Catalog=SELVETIA;User ID=u;". This depends on the catalog being the second
        /// pair.
        /// </summary>
        public static string SetSELVETIAConnectionString(string SQLConnectionString)
        {
            string result = "";
            string connection = SQLConnectionString;
            string firstPart = "";
            string secondPart = "";
            string remainder = "";
            try
            {
                int firstSemicolon = 0;
                int secondSemicolon = 0;
                // InStr is 1-based and returns 0 when the string has no semicolon. Mid then takes
                // the first pair together with its ";".
                firstSemicolon = Strings.InStr(SQLConnectionString, ";", CompareMethod.Binary);
                firstPart = Strings.Mid(SQLConnectionString, 1, firstSemicolon);
                // Replace removes every occurrence of the first pair's text, not only the leading
                // one.
                connection = Strings.Replace(SQLConnectionString, firstPart, "", 1, -1, CompareMethod.Binary);
                secondSemicolon = Strings.InStr(connection, ";", CompareMethod.Binary);
                secondPart = Strings.Mid(connection, 1, secondSemicolon);
                connection = Strings.Replace(connection, secondPart, "", 1, -1, CompareMethod.Binary);
                remainder = connection;
                connection = firstPart + "Initial Catalog=SELVETIA;" + remainder;
                result = connection;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Turns date text into an ODBC timestamp escape one second later than the input, with a
        /// fixed .001 fraction. For "2021-03-09 14:05:59" the result is "{ts '2021-03-09
        /// 14:06:00.001'}". Adding the second before splitting the parts lets the carry reach
        /// minute, hour, day, month and year. Any fraction in the input is dropped. Text that is
        /// not a date, or any error, returns an empty string.
        /// </summary>
        internal static string GetMaxTimeModifiedFromSQLTable(string TimeModified)
        {
            string result = "";
            try
            {
                DateTime dateTime = DateTime.MinValue;
                string day = "";
                string month = "";
                string year = "";
                string hour = "";
                string minute = "";
                string second = "";
                bool isDate = Information.IsDate(TimeModified);
                if (isDate)
                {
                    dateTime = Conversions.ToDate(TimeModified);
                    dateTime = DateAndTime.DateAdd(DateInterval.Second, 1.0, dateTime);
                    int part = DateAndTime.DatePart(DateInterval.Day, dateTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    day = part.ToString();
                    bool padDay = day.Length == 1;
                    if (padDay)
                    {
                        day = "0" + day;
                    }
                    part = DateAndTime.DatePart(DateInterval.Month, dateTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    month = part.ToString();
                    bool padMonth = month.Length == 1;
                    if (padMonth)
                    {
                        month = "0" + month;
                    }
                    part = DateAndTime.DatePart(DateInterval.Year, dateTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    year = part.ToString();
                    bool shortYear = year.Length == 2;
                    if (shortYear)
                    {
                        year = "20" + year;
                    }
                    part = DateAndTime.DatePart(DateInterval.Hour, dateTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    hour = part.ToString();
                    bool padHour = hour.Length == 1;
                    if (padHour)
                    {
                        hour = "0" + hour;
                    }
                    part = DateAndTime.DatePart(DateInterval.Minute, dateTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    minute = part.ToString();
                    bool padMinute = minute.Length == 1;
                    if (padMinute)
                    {
                        minute = "0" + minute;
                    }
                    part = DateAndTime.DatePart(DateInterval.Second, dateTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    second = part.ToString();
                    bool padSecond = second.Length == 1;
                    if (padSecond)
                    {
                        second = "0" + second;
                    }
                    // Padding each part to two digits gives the fixed yyyy-MM-dd HH:mm:ss shape
                    // the escape expects.
                    result = "{ts '" + year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second + ".001'}";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public static VistaDB oVDB
        {
            get
            {
                VistaDB result = modDatabase._oVDB;
                return result;
            }
            set
            {
                modDatabase._oVDB = value;
            }
        }

        /// <summary>
        /// Opens its own VistaDB object on _cnVDB rather than using oVDB, and reads every
        /// LastUsedConnection row. A row counts as missing when no *.cn file directly in the
        /// program folder matches its ConnectionFileName exactly, and the match is case-sensitive.
        /// Nothing is deleted unless the user answers Yes. No exception is caught here, so an
        /// exception from the query, the file scan or a delete reaches the caller.
        /// </summary>
        public static void CleanSettingsDbOfMissingConnectionStrings()
        {
            string sql = "";
            VistaDB vistaDB = new VistaDB();
            vistaDB.ConnectionString = modDatabase._cnVDB;
            VistaDB settingsDb = vistaDB;
            settingsDb.InitializeLogging(modLogging.ErrorLogFilePath);
            sql = "Select id, ConnectionFileName From LastUsedConnection";
            DataTable dataTable = settingsDb.GetDataTable(sql);
            ArrayList missingFiles = new ArrayList();
            DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath);
            // The folder is listed once before the loop, so every row is checked against the same
            // snapshot.
            FileInfo[] files = directoryInfo.GetFiles("*.cn");
            int id = 0;
            string connectionFileName = "";
            IEnumerator enumerator = dataTable.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow dataRow = (DataRow)enumerator.Current;
                    bool found = false;
                    id = Conversions.ToInteger(dataRow["id"]);
                    // A null value turns into an empty name, which matches no file and is listed
                    // as missing.
                    connectionFileName = dataRow["ConnectionFileName"].ToString();
                    FileInfo[] array = files;
                    for (int i = 0; i < array.Length; i++)
                    {
                        FileInfo fileInfo = array[i];
                        string name = fileInfo.Name;
                        bool matches = Operators.CompareString(name, connectionFileName, false) == 0;
                        if (matches)
                        {
                            found = true;
                        }
                    }
                    bool isMissing = !found;
                    if (isMissing)
                    {
                        // A name held by several rows is added once per row, so it can be listed
                        // and deleted more than once. A repeated delete finds no rows to remove.
                        missingFiles.Add(connectionFileName);
                    }
                }
            }
            finally
            {
                bool isDisposable = enumerator is IDisposable;
                if (isDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
            bool hasMissing = missingFiles.Count > 0;
            if (hasMissing)
            {
                string fileName = "";
                int lastIndex = missingFiles.Count - 1;
                for (int j = 0; j <= lastIndex; j++)
                {
                    // Ends each name with "<br>" so it shows on its own line in the HTML message.
                    // For files a and b the text is "a<br>b<br>".
                    fileName = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(fileName, missingFiles[j]), "<br>"));
                }
                // The dialog is owned by the project's main form, and only a Yes answer leads to
                // the deletes below.
                DialogResult dialogResult = modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, "Clean up Settings Database?", "<html><span style=color:#0000FF;font-family:Arial;><size=10>The following connection files could not be found!<br>The setting for these connection files are still the Settings.db.<br>Would you like to remove the settings for these connection files from the Settings Database?<br><b>" + fileName + "</span></html>", 560, 180, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                bool confirmed = dialogResult == DialogResult.Yes;
                if (confirmed)
                {
                    int lastDeleteIndex = missingFiles.Count - 1;
                    for (int j = 0; j <= lastDeleteIndex; j++)
                    {
                        fileName = Conversions.ToString(missingFiles[j]);
                        // Runs 24 deletes for each missing name, one per settings table, each as
                        // its own statement. The key column is ConnectionFileName,
                        // ConnectionString or ConnectionStringFile depending on the table, and
                        // each is compared with the file name. Every statement also removes rows
                        // whose key is empty.
                        sql = "DELETE FROM LastUsedConnection Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM OptFileLocations Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM DaysBackTables Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM DeepScanDaysBack Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM EmailAddresses Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM Features Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM OptBackupRetention Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM OptBackupSchedule Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM OptBackupStatus Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM RecordCountThreshold Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM ScheduledTimes Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM Scheduler Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM Reports Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM SMTPSettings Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM SchedulerOptions Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM ConnectionToTables Where ConnectionStringFile = " + modDatabase.SQLText(fileName) + " OR ConnectionStringFile = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM PostExecute Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM PreStoredProcedure Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM PostStoredProcedure Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM BackupDB Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM CSVExportLocation Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM DeletionThreshold Where ConnectionString = " + modDatabase.SQLText(fileName) + " OR ConnectionString = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM TruncateDatabase Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                        sql = "DELETE FROM CircularSyncScheduledTimes Where ConnectionFileName = " + modDatabase.SQLText(fileName) + " OR ConnectionFileName = ''";
                        settingsDb.ExecuteNonQuery(sql);
                    }
                }
            }
        }
    }
}
