using System;
using System.Collections;
using System.Data;
using System.IO;
using DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataObjx.Tests
{
	public class DalTests
	{
		private static string Server() => "Data Source=test_" + Guid.NewGuid().ToString("N") + ";Initial Catalog=Master;User ID=sa;Password=x;";

		[Fact]
		public void NewDatabase_CreatesCompanyDatabaseTablesAndCopiesThem()
		{
			string master = Server();
			var oSQLMaster = new SQLServer { ConnectionString = master };
			Assert.False(oSQLMaster.DatabaseExists("Acme"));
			Assert.True(oSQLMaster.CreateDatabase("Acme"));
			Assert.True(oSQLMaster.CreateDatabase("AcmeCopy"));
			Assert.True(oSQLMaster.DatabaseExists("ACME"));
			Assert.False(oSQLMaster.CreateDatabase("Acme"));
			Assert.Contains("Acme", oSQLMaster.GetDataTable("SELECT [name] FROM sys.databases Where [name] <> 'master' ORDER BY [NAME]").Rows[0].ItemArray);

			foreach (string db in new[] { "Acme", "AcmeCopy" })
			{
				var oSQL = new SQLServer { ConnectionString = master.Replace("Master", db) };
				oSQL.ExecuteNonQuery("CREATE TABLE [dbo].[SELVETIAStatus]( [id] [int] IDENTITY(1,1) NOT NULL,[Running] [bit] NULL, [LastStartTime] [datetime] NULL, [Notes] [nvarchar](MAX) NULL, "
					+ "CONSTRAINT [PK_SELVETIAStatus] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY] )ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
				oSQL.ExecuteNonQuery("ALTER TABLE [dbo].[SELVETIAStatus] ADD  CONSTRAINT [DF_SELVETIAStatus_Running]  DEFAULT ((0)) FOR [Running]");
				oSQL.ExecuteNonQuery("CREATE NONCLUSTERED INDEX [IX_SELVETIAStatus_Running] ON [dbo].[SELVETIAStatus]([Running] ASC) WITH (PAD_INDEX = OFF) ON [PRIMARY]CREATE VIEW [View_Status] AS SELECT id, Running FROM SELVETIAStatus");
				Assert.Empty(oSQL.Errors);
				Assert.True(oSQL.TableExists("SELVETIAStatus"));
				Assert.True(oSQL.TableExists("View_Status"));
				Assert.False(oSQL.TableExists("Missing"));
			}

			var source = new SQLServer { ConnectionString = master.Replace("Master", "Acme") };
			source.ExecuteQuery("INSERT INTO SELVETIA_Missing (x) VALUES (1)");
			Assert.Single(source.Errors);
			source.Errors.Clear();
			source.ExecuteQuery("INSERT INTO SELVETIAStatus (LastStartTime, Notes) VALUES ('12/18/2026 10:30:00', N'first')");
			source.ExecuteQuery("INSERT INTO SELVETIAStatus (LastStartTime, Notes) VALUES ('12/19/2026 08:00:00 PM', 'second')");
			Assert.Equal(2, source.PKID);
			Assert.Equal("first", source.DBLookup("Notes", "SELVETIAStatus", "Running = 0 AND notes = 'FIRST'"));
			Assert.Equal("2", source.DBLookup("id", "SELVETIAStatus", "", "id DESC", true));
			Assert.Equal(new DateTime(2026, 12, 19, 20, 0, 0), source.GetDataTable("SELECT TOP (1) * FROM [dbo].[SELVETIAStatus] ORDER BY id DESC").Rows[0]["LastStartTime"]);
			Assert.Equal("", source.DBLookup("id", "SELVETIAStatus", "Notes = 'none'"));

			var target = new SQLServer { ConnectionString = master.Replace("Master", "AcmeCopy") };
			target.ExecuteNonQuery("TRUNCATE TABLE SELVETIAStatus");
			int copied = -1;
			string finished = null;
			source.BulkCopySqlRowsCopied += (s, n) => copied = n;
			source.BulkCopyFinishedSuccessfully += (s, m) => finished = m;
			source.BulkCopy("SELECT * FROM SELVETIAStatus", source.ConnectionString, target.ConnectionString, "SELVETIAStatus", false, 1);
			Assert.Equal(2, copied);
			Assert.NotNull(finished);
			target.GetRecordCountForTables("SELVETIAStatus");
			Assert.Equal(2, target.RecordCount);
			Assert.Equal("second", target.DBLookup("Notes", "SELVETIAStatus", "LastStartTime > '12/19/2026'"));

			ArrayList failed = null;
			source.BulkCopyFinishedWithErrors += (s, e) => failed = e;
			source.BulkCopy("SELECT * FROM SELVETIAStatus", source.ConnectionString, target.ConnectionString, "NoSuchTable", false, 1);
			Assert.NotEmpty(failed);

			var log = new SQLServer { ConnectionString = source.ConnectionString };
			DataTable sizes = log.GetDataTable("with fs as ( select database_id ,type ,size * 8.0 / 1024 size from sys.master_files )  select name ,(select sum(size)  from fs where type = 0 and fs.database_id = db.database_id)  DataFileSizeMB ,(select sum(size)  from fs where type = 1 and fs.database_id = db.database_id)  LogFileSizeMB from sys.databases db WHERE name = 'Acme'");
			Assert.Single(sizes.Rows);
			Assert.Equal("Acme_log", log.GetDataTable("SELECT name FROM sys.master_files WHERE database_id = db_id() AND type = 1").Rows[0]["name"]);
			log.ExecuteNonQuery("ALTER DATABASE [Acme] SET RECOVERY SIMPLE; DBCC SHRINKFILE ([Acme_log], 1); ALTER DATABASE [Acme] SET RECOVERY FULL; ");
			Assert.Equal(1, log.GetDataTable("SELECT TABLE_NAME FROM [Acme].INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME").Rows.Count);
			Assert.Empty(log.Errors);
		}

		[Fact]
		public void Errors_AreCollectedNotThrown_AndLookupsOfNothingGiveEmptyString()
		{
			var oSQL = new SQLServer { ConnectionString = Server() };
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			oSQL.InitializeLogging(folder);
			DataTable table = oSQL.GetDataTable("SELECT * FROM NoSuchTable");
			Assert.Empty(table.Rows);
			Assert.Equal("", oSQL.DBLookup("id", "NoSuchTable", "id = 1", "", true));
			Assert.Equal("SELECT TOP 1 id FROM NoSuchTable WHERE id = 1", oSQL.SQLString);
			Assert.Equal(2, oSQL.Errors.Count);
			Assert.Contains("NoSuchTable", (string)oSQL.Errors[0]);
			Assert.Contains("NoSuchTable", File.ReadAllText(folder + "DataObjx.log"));
			oSQL.Errors.Clear();
			Assert.Equal("", oSQL.DBLookup("name", "sys.databases", "name = 'nothing'"));
			Assert.Empty(oSQL.Errors);

			var oODBC = new BELNELIX { ConnectionString = "DFQ=/nonexistent/company.qbw;" };
			Assert.Null(oODBC.GetQBFileName());
			Assert.Empty(oODBC.GetTableSchema("Invoice").Rows);
			Assert.Equal(2, oODBC.Errors.Count);
		}
	}
}
