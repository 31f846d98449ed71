using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DAL
{
	public delegate void BulkCopySqlRowsCopiedEventHandler(object sender, int RowsCopied);

	public delegate void BulkCopyFinishedSuccessfullyEventHandler(object sender, string Message);

	public delegate void BulkCopyFinishedWithErrorsEventHandler(object sender, ArrayList Errors);

	/// <summary>SQL Server database; provider from appSettings "DAL.SQLServer.Provider" (default System.Data.SqlClient).</summary>
	public class SQLServer : DataAccess
	{
		public int RecordCount { get; set; }

		public event BulkCopySqlRowsCopiedEventHandler BulkCopySqlRowsCopied;

		public event BulkCopyFinishedSuccessfullyEventHandler BulkCopyFinishedSuccessfully;

		public event BulkCopyFinishedWithErrorsEventHandler BulkCopyFinishedWithErrors;

		public SQLServer()
			: base("DAL.SQLServer.Provider", "System.Data.SqlClient")
		{
		}

		private object Scalar(string SQL, params object[] values)
		{
			SQLString = SQL;
			using (DbConnection dbConnection = OpenConnection(ConnectionString))
			using (DbCommand dbCommand = CreateCommand(dbConnection, SQL, values))
			{
				return dbCommand.ExecuteScalar();
			}
		}

		/// <summary>True when a table or a view of that name exists in the connected database.</summary>
		public bool TableExists(string TableName)
		{
			try
			{
				return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @p0", TableName)) > 0;
			}
			catch (Exception ex)
			{
				AddError(ex);
				return false;
			}
		}

		public bool DatabaseExists(string DatabaseName)
		{
			try
			{
				return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM master.dbo.sysdatabases WHERE [name] = @p0", DatabaseName)) > 0;
			}
			catch (Exception ex)
			{
				AddError(ex);
				return false;
			}
		}

		public bool CreateDatabase(string DatabaseName)
		{
			int count = Errors.Count;
			ExecuteNonQuery("CREATE DATABASE [" + DatabaseName.Replace("]", "]]") + "]");
			return Errors.Count == count;
		}

		public void GetRecordCountForTables(string TableName)
		{
			RecordCount = 0;
			try
			{
				RecordCount = Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + TableName));
			}
			catch (Exception ex)
			{
				AddError(ex);
			}
		}

		/// <summary>
		/// Copies the rows of SourceSQL (run on SourceConnection) into DestinationTable on
		/// DestinationConnection, columns matched by position. Identity columns of the destination get
		/// new values unless KeepIdentity. Raises BulkCopySqlRowsCopied every NotifyAfter rows.
		/// </summary>
		public void BulkCopy(string SourceSQL, string SourceConnection, string DestinationConnection, string DestinationTable, bool KeepIdentity, int NotifyAfter)
		{
			int count = Errors.Count;
			int num = 0;
			SQLString = SourceSQL;
			try
			{
				using (DbConnection dbConnection = OpenConnection(SourceConnection))
				using (DbConnection dbConnection2 = OpenConnection(DestinationConnection))
				{
					List<string> list = new List<string>();
					List<bool> list2 = new List<bool>();
					using (DbCommand dbCommand = CreateCommand(dbConnection2, "SELECT * FROM " + DestinationTable + " WHERE 1 = 0"))
					using (DbDataReader dbDataReader = dbCommand.ExecuteReader(CommandBehavior.KeyInfo))
					{
						DataTable schemaTable = dbDataReader.GetSchemaTable();
						foreach (DataRow row in schemaTable.Rows)
						{
							list.Add(row["ColumnName"].ToString());
							list2.Add(!KeepIdentity && schemaTable.Columns.Contains("IsAutoIncrement") && row["IsAutoIncrement"] is bool && (bool)row["IsAutoIncrement"]);
						}
					}
					using (DbTransaction dbTransaction = dbConnection2.BeginTransaction())
					using (DbCommand dbCommand2 = CreateCommand(dbConnection, SourceSQL))
					using (DbDataReader dbDataReader2 = dbCommand2.ExecuteReader())
					{
						List<int> list3 = new List<int>();
						List<string> list4 = new List<string>();
						for (int i = 0; i < dbDataReader2.FieldCount && i < list.Count; i++)
						{
							if (!list2[i])
							{
								list3.Add(i);
								list4.Add("[" + list[i].Replace("]", "]]") + "]");
							}
						}
						string[] array = new string[list3.Count];
						for (int j = 0; j < array.Length; j++)
						{
							array[j] = "@p" + j;
						}
						string sql = "INSERT INTO " + DestinationTable + " (" + string.Join(", ", list4) + ") VALUES (" + string.Join(", ", array) + ")";
						if (KeepIdentity)
						{
							sql = "SET IDENTITY_INSERT " + DestinationTable + " ON; " + sql + "; SET IDENTITY_INSERT " + DestinationTable + " OFF";
						}
						using (DbCommand dbCommand3 = CreateCommand(dbConnection2, sql, new object[list3.Count]))
						{
							dbCommand3.Transaction = dbTransaction;
							while (dbDataReader2.Read())
							{
								for (int k = 0; k < list3.Count; k++)
								{
									dbCommand3.Parameters[k].Value = dbDataReader2.GetValue(list3[k]);
								}
								dbCommand3.ExecuteNonQuery();
								num++;
								if (NotifyAfter > 0 && num % NotifyAfter == 0)
								{
									BulkCopySqlRowsCopied?.Invoke(this, num);
								}
							}
						}
						dbTransaction.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				AddError(ex);
			}
			if (Errors.Count == count)
			{
				BulkCopyFinishedSuccessfully?.Invoke(this, string.Format("{0} rows copied to {1}", num, DestinationTable));
			}
			else
			{
				BulkCopyFinishedWithErrors?.Invoke(this, Errors);
			}
		}
	}
}
