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
			int errorCountBefore = Errors.Count;
			int rowsCopied = 0;
			SQLString = SourceSQL;
			try
			{
				using (DbConnection source = OpenConnection(SourceConnection))
				using (DbConnection destination = OpenConnection(DestinationConnection))
				{
					List<string> columnNames = new List<string>();
					List<bool> skipColumn = new List<bool>();
					using (DbCommand schemaCommand = CreateCommand(destination, "SELECT * FROM " + DestinationTable + " WHERE 1 = 0"))
					using (DbDataReader schemaReader = schemaCommand.ExecuteReader(CommandBehavior.KeyInfo))
					{
						DataTable schemaTable = schemaReader.GetSchemaTable();
						foreach (DataRow row in schemaTable.Rows)
						{
							columnNames.Add(row["ColumnName"].ToString());
							skipColumn.Add(!KeepIdentity && schemaTable.Columns.Contains("IsAutoIncrement") && row["IsAutoIncrement"] is bool && (bool)row["IsAutoIncrement"]);
						}
					}
					using (DbTransaction dbTransaction = destination.BeginTransaction())
					using (DbCommand sourceCommand = CreateCommand(source, SourceSQL))
					using (DbDataReader sourceReader = sourceCommand.ExecuteReader())
					{
						List<int> copiedOrdinals = new List<int>();
						List<string> quotedColumns = new List<string>();
						for (int i = 0; i < sourceReader.FieldCount && i < columnNames.Count; i++)
						{
							if (!skipColumn[i])
							{
								copiedOrdinals.Add(i);
								quotedColumns.Add("[" + columnNames[i].Replace("]", "]]") + "]");
							}
						}
						string[] parameterNames = new string[copiedOrdinals.Count];
						for (int j = 0; j < parameterNames.Length; j++)
						{
							parameterNames[j] = "@p" + j;
						}
						string sql = "INSERT INTO " + DestinationTable + " (" + string.Join(", ", quotedColumns) + ") VALUES (" + string.Join(", ", parameterNames) + ")";
						if (KeepIdentity)
						{
							sql = "SET IDENTITY_INSERT " + DestinationTable + " ON; " + sql + "; SET IDENTITY_INSERT " + DestinationTable + " OFF";
						}
						using (DbCommand insertCommand = CreateCommand(destination, sql, new object[copiedOrdinals.Count]))
						{
							insertCommand.Transaction = dbTransaction;
							while (sourceReader.Read())
							{
								for (int k = 0; k < copiedOrdinals.Count; k++)
								{
									insertCommand.Parameters[k].Value = sourceReader.GetValue(copiedOrdinals[k]);
								}
								insertCommand.ExecuteNonQuery();
								rowsCopied++;
								if (NotifyAfter > 0 && rowsCopied % NotifyAfter == 0)
								{
									BulkCopySqlRowsCopied?.Invoke(this, rowsCopied);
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
			if (Errors.Count == errorCountBefore)
			{
				BulkCopyFinishedSuccessfully?.Invoke(this, string.Format("{0} rows copied to {1}", rowsCopied, DestinationTable));
			}
			else
			{
				BulkCopyFinishedWithErrors?.Invoke(this, Errors);
			}
		}
	}
}
