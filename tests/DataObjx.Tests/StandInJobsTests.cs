using System;
using System.Data;
using System.IO;
using DAL;
using Mono.Data.Sqlite;
using Xunit;

namespace DataObjx.Tests
{
	public class StandInJobsTests
	{
		private static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "Settings"));
			return folder;
		}

		[Fact]
		public void SettingsDatabase_IsMadeFromTheShippedSchemaAndUpgrades()
		{
			string folder = NewFolder();
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Settings.sql"), Path.Combine(folder, "Settings", "Settings.sql"));
			var vdb = new VistaDB { ConnectionString = folder + @"\Settings\Settings.db" };
			Assert.Equal("14", vdb.DBLookup("Version", "DBInfo", "id=1", ""));

			vdb.ExecuteNonQuery("CREATE TABLE [ScheduledSyncStats] ( [id] INT NOT NULL, [ConnectionFileName] VARCHAR (100) NULL,[CircularSyncCount] INT NULL,[SyncTimeInSeconds] INT NULL,[AvgSyncTime] VARCHAR (12) NULL); ");
			vdb.ExecuteNonQuery("ALTER TABLE [ScheduledSyncStats] ADD CONSTRAINT [Primary Key] PRIMARY KEY ([id]);");
			vdb.ExecuteNonQuery("ALTER TABLE [ScheduledSyncStats] ALTER COLUMN [id] INT NOT NULL IDENTITY (1, 1);");
			vdb.ExecuteNonQuery("ALTER TABLE [CircularSyncStats] ADD [LastRunTime] VARCHAR (100) NULL;");
			vdb.ExecuteNonQuery("Update DBInfo Set Version = 17 where id = 1");
			Assert.Empty(vdb.Errors);
			Assert.Equal("17", vdb.DBLookup("Version", "DBInfo", "id=1", ""));

			vdb.ExecuteQuery("INSERT INTO ScheduledSyncStats (ConnectionFileName, CircularSyncCount) VALUES ('a.cn', 1)");
			vdb.ExecuteQuery("INSERT INTO ScheduledSyncStats (ConnectionFileName, CircularSyncCount) VALUES ('b.cn', 2)");
			Assert.Equal(2, vdb.PKID);
			vdb.ExecuteQuery("INSERT INTO LastUsedConnection (CompanyName, SQLServerName, DatabaseName, ConnectionFileName, LastUsed) VALUES ('Acme', 'srv', 'QB', 'srv_QB.cn', 1)");
			Assert.Equal(1, vdb.PKID);
			vdb.ExecuteNonQuery("INSERT INTO ScheduledTimes (ConnectionFileName, DayValue, Weekday, StartTime, TimeAsInteger, Enabled) VALUES ('SRV_QB.CN', 2, 'Monday', '08:00 AM', 800, 1)");
			DataTable view = vdb.GetDataTable("Select * FROM View_ScheduledSyncTimes");
			Assert.Equal("srv.QB", view.Rows[0]["DatabaseName"]);
			Assert.Equal(1L, Convert.ToInt64(view.Rows[0]["CompanyID"]));
			Assert.Equal("srv.QB", vdb.GetDataTable("SELECT TOP (1) LastUsedConnection.SQLServerName + '.' + LastUsedConnection.DatabaseName AS DatabaseName FROM LastUsedConnection ORDER BY id").Rows[0][0]);
			Assert.Empty(vdb.Errors);
		}

		[Fact]
		public void CompanyFile_AnswersTheDriverProceduresAndQueries()
		{
			string folder = NewFolder();
			string dfq = Path.Combine(folder, "Sample Company.qbw");
			using (var cn = new SqliteConnection("Data Source=" + dfq + ";Version=3;"))
			{
				cn.Open();
				var cmd = cn.CreateCommand();
				cmd.CommandText = "CREATE TABLE Company (CompanyName VARCHAR(41) NOT NULL);"
					+ "CREATE TABLE Invoice (TxnID VARCHAR(36) NOT NULL PRIMARY KEY, RefNumber VARCHAR(11), TxnDate DATE, TimeModified TIMESTAMP, Subtotal DECIMAL(15,2), IsPaid BIT);"
					+ "INSERT INTO Company VALUES ('Sample Rock Castle');"
					+ "INSERT INTO Invoice VALUES ('1-100', '1001', '2024-01-01', '2024-01-01 10:00:00', 12.50, 0), ('1-101', '1002', '2024-02-01', '2024-02-03 09:00:00', 99.00, 1);";
				cmd.ExecuteNonQuery();
			}
			var oODBC = new BELNELIX { ConnectionString = "Driver={BELNELIX Driver for QuickBooks};DFQ=" + dfq + ";SERVER=BELNELIX;OptimizerDBFolder=" + folder + @"\OPTIMIZER;OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;IteratorChunkSize=20000" };

			Assert.Equal("Sample Rock Castle", oODBC.DBLookup("CompanyName", "Company", "", "", true));
			Assert.Equal(new[] { "Company", "Invoice" }, new[] { oODBC.GetDataTable("sp_Tables").Rows[0]["TableName"], oODBC.GetDataTable("sp_Tables").Rows[1]["TableName"] });
			Assert.Equal("TxnID", oODBC.GetDataTable("SP_PRIMARYKEYS Invoice").Rows[0]["ColumnName"]);
			DataTable columns = oODBC.GetDataTable("sp_columns Invoice");
			Assert.Equal(new object[] { "Subtotal", "DECIMAL", 15L, 2L, "YES" }, columns.Rows[4].ItemArray);
			Assert.Equal(new object[] { "TxnID", "VARCHAR", 36L, 0L, "NO" }, columns.Rows[0].ItemArray);
			DataTable schema = oODBC.GetTableSchema("Invoice");
			Assert.Equal("System.DateTime", schema.Rows[3]["DataType"].ToString());
			Assert.Equal("System.Decimal", schema.Rows[4]["DataType"].ToString());
			Assert.Equal("1", oODBC.DBLookup("Count(*)", "Invoice", "TimeModified >= {ts '2024-02-01 00:00:00.000'} AND TxnDate >= {d '2024-02-01'}", ""));
			Assert.Equal(1, oODBC.GetDataTable("SELECT TOP 1 * FROM Invoice ORDER BY TxnDate DESC").Rows.Count);
			object[] arguments = { "Count(*)", "Invoice", "", "" };
			Assert.Equal("2", Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oODBC, null, "DBLookup", arguments, null, null, new[] { false, true, true, false }));
			oODBC.ExecuteNonQuery("SP_OPTIMIZEFULLSYNC ALL");
			oODBC.ExecuteNonQuery("SP_OPTIMIZEUPDATESYNC Invoice");
			Assert.Equal(dfq, oODBC.GetQBFileName());
			Assert.Empty(oODBC.Errors);
		}
	}
}
