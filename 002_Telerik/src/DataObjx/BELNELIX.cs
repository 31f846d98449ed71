using System;
using System.Data;
using System.Data.Common;

namespace DAL
{
	/// <summary>
	/// QuickBooks company file through the BELNELIX ODBC driver; provider from appSettings
	/// "DAL.BELNELIX.Provider" (default System.Data.Odbc).
	/// </summary>
	public class BELNELIX : DataAccess
	{
		public BELNELIX()
			: base("DAL.BELNELIX.Provider", "System.Data.Odbc")
		{
		}

		/// <summary>Schema table (ColumnName, DataType, NumericPrecision, NumericScale, ...) of a QuickBooks table.</summary>
		public DataTable GetTableSchema(string TableName)
		{
			SQLString = "SELECT * FROM " + TableName;
			try
			{
				using (DbConnection dbConnection = OpenConnection(ConnectionString))
				using (DbCommand dbCommand = CreateCommand(dbConnection, SQLString))
				using (DbDataReader dbDataReader = dbCommand.ExecuteReader(CommandBehavior.SchemaOnly))
				{
					return dbDataReader.GetSchemaTable();
				}
			}
			catch (Exception ex)
			{
				AddError(ex);
				return new DataTable();
			}
		}

		/// <summary>The company file the driver has open (the data source it reports), or null if none.</summary>
		public string GetQBFileName()
		{
			try
			{
				using (DbConnection dbConnection = OpenConnection(ConnectionString))
				{
					return string.IsNullOrEmpty(dbConnection.DataSource) ? null : dbConnection.DataSource;
				}
			}
			catch (Exception ex)
			{
				AddError(ex);
				return null;
			}
		}
	}
}
