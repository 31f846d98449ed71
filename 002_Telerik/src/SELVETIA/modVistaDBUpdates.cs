/*
 * Reads and upgrades the schema version of the local VistaDB database, which is stored in the
 * Version column of the DBInfo row with id 1. CheckDatabaseVersion reports that number.
 * UpdateDatabase applies one upgrade step for the version it is given, then writes the next number
 * back. Each helper builds its own DAL.VistaDB on the shared connection string, with logging to
 * the error log file.
 */
using System;
using System.Runtime;
using Microsoft.VisualBasic.CompilerServices;


namespace SELVETIA
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    public static class modVistaDBUpdates
    {
        /// <summary>
        /// Starts at 14, which is also the lowest version UpdateDatabase has a step for.
        /// </summary>
        public static int DatabaseVersion = 14;

        internal static int CheckDatabaseVersion()
        {
            int CheckDatabaseVersionRet = default;
            DAL.VistaDB vdb = new DAL.VistaDB();
            vdb.ConnectionString = modDatabase._cnVDB;
            vdb.InitializeLogging(modLogging.ErrorLogFilePath);

            // DBLookup fetches Version from the id=1 row of DBInfo, and Conversions.ToInteger
            // turns the returned object into an int. A value that cannot be converted raises an
            // exception instead of yielding a default.
            CheckDatabaseVersionRet = Conversions.ToInteger(vdb.DBLookup("Version", "DBInfo", "id=1", ""));
            return CheckDatabaseVersionRet;
        }

        /// <summary>
        /// A private/internal function that updates the database version to next level
        /// </summary>
        private static void IncrementDBInfo(int NewDatabaseVersion)
        {
            DAL.VistaDB vdb = new DAL.VistaDB();
            vdb.ConnectionString = modDatabase._cnVDB;
            vdb.InitializeLogging(modLogging.ErrorLogFilePath);

            string SQL = "";
            // For example, 16 produces "Update DBInfo Set Version = 16 where id = 1", touching the
            // same row CheckDatabaseVersion reads.
            SQL = "Update DBInfo Set Version = " + Convert.ToString(NewDatabaseVersion) + " where id = 1";
            vdb.ExecuteNonQuery(SQL);
        }

        /// <summary>
        /// A private/internal function to create primary keys on a database table
        /// </summary>
        private static void CreatePrimaryKey(string TableName, string PKIDFieldName)
        {
            DAL.VistaDB vdb = new DAL.VistaDB();
            vdb.ConnectionString = modDatabase._cnVDB;
            vdb.InitializeLogging(modLogging.ErrorLogFilePath);

            string SQL = "";
            // The column first becomes the primary key, under the constraint name Primary Key. The
            // next statement redefines it as a non-null INT identity that starts at 1 and steps by
            // 1.
            SQL = "ALTER TABLE [" + TableName + "] ADD CONSTRAINT [Primary Key] PRIMARY KEY ([" + PKIDFieldName + "]);";
            vdb.ExecuteNonQuery(SQL);

            SQL = "ALTER TABLE [" + TableName + "] ALTER COLUMN [" + PKIDFieldName + "] INT NOT NULL IDENTITY (1, 1);";
            vdb.ExecuteNonQuery(SQL);
        }

        /// <summary>
        /// The main execution function which will update all the users database to the latest configuration
        /// </summary>
        internal static void UpdateDatabase(int UsersDbVersion)
        {
            DAL.VistaDB vdb = new DAL.VistaDB();
            vdb.ConnectionString = modDatabase._cnVDB;
            vdb.InitializeLogging(modLogging.ErrorLogFilePath);

            string SQL = "";

            // Only the case that matches runs, and each case ends with break, so one call moves
            // the version up by a single step: a database at 14 ends at 15, not 18. Any version
            // outside 14 to 17 matches no case, and nothing changes.
            switch (UsersDbVersion)
            {
                case 14:
                    {
                        SQL = "CREATE TABLE [ScheduledSyncStats] ";
                        SQL = SQL + "( ";
                        SQL = SQL + "[id] INT NOT NULL, ";
                        SQL = SQL + "[ConnectionFileName] VARCHAR (100) NULL,";
                        SQL = SQL + "[CircularSyncCount] INT NULL,";
                        SQL = SQL + "[SyncTimeInSeconds] INT NULL,";
                        SQL = SQL + "[AvgSyncTime] VARCHAR (12) NULL";
                        SQL = SQL + "); ";
                        vdb.ExecuteNonQuery(SQL);
                        CreatePrimaryKey("ScheduledSyncStats", "id");

                        IncrementDBInfo(15);
                        break;
                    }

                case 15:
                    {
                        SQL = "CREATE TABLE [CircularSyncPauseTime] ";
                        SQL = SQL + "( ";
                        SQL = SQL + "[id] INT NOT NULL ";
                        SQL = SQL + ",[ConnectionFileName] VARCHAR (100) NULL";
                        SQL = SQL + ",[PauseTime] INT NULL DEFAULT '0' ";
                        SQL = SQL + "); ";
                        vdb.ExecuteNonQuery(SQL);
                        CreatePrimaryKey("CircularSyncPauseTime", "id");

                        IncrementDBInfo(16);
                        break;
                    }

                case 16:
                    {
                        // This step only adds a column, so no primary key is created.
                        SQL = "ALTER TABLE [CircularSyncStats] ADD [LastRunTime] VARCHAR (100) NULL;";
                        vdb.ExecuteNonQuery(SQL);

                        IncrementDBInfo(17);
                        break;
                    }

                case 17:
                    {
                        SQL = "CREATE TABLE [Settings] ";
                        SQL = SQL + "( ";
                        SQL = SQL + "[id] INT NOT NULL ";
                        SQL = SQL + ",[ConnectionFileName] VARCHAR (100) NULL";
                        SQL = SQL + ",[GetBackOrders] BIT NULL DEFAULT '0' ";
                        SQL = SQL + "); ";
                        vdb.ExecuteNonQuery(SQL);
                        CreatePrimaryKey("Settings", "id");

                        IncrementDBInfo(18);
                        break;
                    }
            }
        }
    }
}
