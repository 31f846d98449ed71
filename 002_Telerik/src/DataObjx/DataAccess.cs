using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;
using BitFactory.Logging;

namespace DAL
{
	/// <summary>
	/// Shared part of the three data classes. Each class opens its connection through the ADO.NET
	/// provider named by its appSettings key (an invariant name registered with DbProviderFactories,
	/// or the assembly-qualified name of a DbProviderFactory type with a static Instance field).
	/// Every method catches its errors and adds the message to Errors.
	/// </summary>
	public abstract class DataAccess
	{
		private readonly string _ProviderSetting;

		private readonly string _DefaultProvider;

		private FileLogger _Logger;

		public string ConnectionString { get; set; } = "";

		public ArrayList Errors { get; } = new ArrayList();

		public string SQLString { get; set; } = "";

		public int PKID { get; set; }

		protected DataAccess(string providerSetting, string defaultProvider)
		{
			_ProviderSetting = providerSetting;
			_DefaultProvider = defaultProvider;
		}

		public void InitializeLogging(string LogFolder)
		{
			_Logger = new FileLogger(LogFolder + "DataObjx.log");
		}

		protected DbProviderFactory Factory
		{
			get
			{
				string providerName = ConfigurationManager.AppSettings[_ProviderSetting];
				if (string.IsNullOrEmpty(providerName))
				{
					providerName = _DefaultProvider;
				}
				if (!providerName.Contains(","))
				{
					return DbProviderFactories.GetFactory(providerName);
				}
				return (DbProviderFactory)Type.GetType(providerName, true).GetField("Instance", BindingFlags.Static | BindingFlags.Public).GetValue(null);
			}
		}

		protected DbConnection OpenConnection(string cn)
		{
			DbConnection dbConnection = Factory.CreateConnection();
			dbConnection.ConnectionString = cn;
			dbConnection.Open();
			return dbConnection;
		}

		protected static DbCommand CreateCommand(DbConnection cn, string sql, params object[] values)
		{
			DbCommand dbCommand = cn.CreateCommand();
			dbCommand.CommandText = sql;
			dbCommand.CommandTimeout = 0;
			for (int i = 0; i < values.Length; i++)
			{
				DbParameter dbParameter = dbCommand.CreateParameter();
				dbParameter.ParameterName = "@p" + i;
				dbParameter.Value = values[i] ?? DBNull.Value;
				dbCommand.Parameters.Add(dbParameter);
			}
			return dbCommand;
		}

		protected void AddError(Exception ex)
		{
			Errors.Add(ex.Message);
			if (_Logger != null)
			{
				try
				{
					_Logger.Log(LogSeverity.Error, GetType().Name + ": " + ex.Message + "\r\n" + SQLString);
				}
				catch
				{
				}
			}
		}

		internal static DataTable ReadTable(IDataReader reader)
		{
			DataTable dataTable = new DataTable();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				string columnName = reader.GetName(i);
				string name = columnName;
				int suffix = 1;
				while (dataTable.Columns.Contains(name))
				{
					name = columnName + suffix++;
				}
				dataTable.Columns.Add(name, reader.GetFieldType(i) ?? typeof(object));
			}
			object[] rowValues = new object[reader.FieldCount];
			while (reader.Read())
			{
				reader.GetValues(rowValues);
				dataTable.Rows.Add(rowValues);
			}
			return dataTable;
		}

		/// <summary>Rows of a query; Values, if any, are bound in order to the parameters @p0, @p1, ...</summary>
		public DataTable GetDataTable(string SQL, params object[] Values)
		{
			SQLString = SQL;
			try
			{
				using (DbConnection dbConnection = OpenConnection(ConnectionString))
				using (DbCommand dbCommand = CreateCommand(dbConnection, SQL, Values))
				using (DbDataReader reader = dbCommand.ExecuteReader())
				{
					return ReadTable(reader);
				}
			}
			catch (Exception ex)
			{
				AddError(ex);
				return new DataTable();
			}
		}

		/// <summary>Runs a statement; Values, if any, are bound in order to the parameters @p0, @p1, ...</summary>
		public void ExecuteNonQuery(string SQL, params object[] Values)
		{
			SQLString = SQL;
			try
			{
				using (DbConnection dbConnection = OpenConnection(ConnectionString))
				using (DbCommand dbCommand = CreateCommand(dbConnection, SQL, Values))
				{
					dbCommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				AddError(ex);
			}
		}

		/// <summary>Runs an INSERT (or any statement) and sets PKID to the identity of the row just inserted.</summary>
		public void ExecuteQuery(string SQL)
		{
			SQLString = SQL;
			PKID = 0;
			try
			{
				using (DbConnection dbConnection = OpenConnection(ConnectionString))
				{
					using (DbCommand dbCommand = CreateCommand(dbConnection, SQL))
					{
						dbCommand.ExecuteNonQuery();
					}
					using (DbCommand identityCommand = CreateCommand(dbConnection, "SELECT @@IDENTITY"))
					{
						object identity = identityCommand.ExecuteScalar();
						PKID = ((identity == null || identity is DBNull) ? 0 : Convert.ToInt32(identity));
					}
				}
			}
			catch (Exception ex)
			{
				AddError(ex);
			}
		}

		/// <summary>First value of Expr in Domain for the rows meeting Criteria, or "" when there is none.</summary>
		public string DBLookup(string Expr, string Domain, string Criteria = "", string OrderBy = "", bool TopOne = false)
		{
			return DBLookup(Expr, Domain, Criteria, OrderBy, TopOne, new object[0]);
		}

		/// <summary>
		/// DBLookup with Values bound in order to the parameters @p0, @p1, ... of Criteria (an overload of its own:
		/// late-bound callers of the optional-argument form find no overload that mixes optional arguments and a
		/// parameter array).
		/// </summary>
		public string DBLookup(string Expr, string Domain, string Criteria, string OrderBy, bool TopOne, params object[] Values)
		{
			SQLString = "SELECT " + (TopOne ? "TOP 1 " : "") + Expr + " FROM " + Domain;
			if (!string.IsNullOrEmpty(Criteria))
			{
				SQLString = SQLString + " WHERE " + Criteria;
			}
			if (!string.IsNullOrEmpty(OrderBy))
			{
				SQLString = SQLString + " ORDER BY " + OrderBy;
			}
			try
			{
				using (DbConnection dbConnection = OpenConnection(ConnectionString))
				using (DbCommand dbCommand = CreateCommand(dbConnection, SQLString, Values))
				{
					object scalar = dbCommand.ExecuteScalar();
					return (scalar == null || scalar is DBNull) ? "" : Convert.ToString(scalar);
				}
			}
			catch (Exception ex)
			{
				AddError(ex);
				return "";
			}
		}
	}
}
