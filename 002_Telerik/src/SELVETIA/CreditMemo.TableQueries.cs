/*
 * Compares one table in the company file, reached through the late-bound oODBC object, with its
 * copy in SQL Server, and prepares the queries for an incremental pull.
 * GetRecordCountAndTimeDataFromSQLandQBTable fills the count and date-range fields for both sides.
 * BuildWhereClause turns the SQL-side max TimeModified timestamp into matching WHERE clauses.
 * DeepScanIsRequired compares the stored counts to choose between that incremental pull and a deep
 * scan. The methods share _NameOfTable and the connection fields, each SQL Server helper creates
 * its own SQLServer object, and most failures are logged through WriteToLogFile and turned into a
 * default return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualBasic;
using DAL;
using Microsoft.VisualBasic.CompilerServices;
using System.Reflection;
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.FileSystem;

namespace SELVETIA
{
	public partial class CreditMemo : IDisposable
	{
		/// <summary>
		/// Gives every field a known empty or zero starting value; only DaysBack, DeepScanDaysBack
		/// and RecordCountThreshold get nonzero defaults.
		/// </summary>
		public CreditMemo()
		{
			this.disposed = false;
			// Month and day are zero-padded, so 2024-01-15 gives 20240115, and different dates
			// produce different strings.
			this.dateToday = Strings.Format(DateTime.Now, "yyyyMMdd");
			// Hour and minute are joined without zero padding, so 09:05 gives "95" and 19:05 gives
			// "195".
			this.StartTime = Conversions.ToString(DateAndTime.DatePart(DateInterval.Hour, DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)) + Conversions.ToString(DateAndTime.DatePart(DateInterval.Minute, DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
			this.LogToFile = false;
			// The SQL Server helpers in this class connect through _SQLConnectionString, not
			// through this field.
			this.cnSQL = "Data Source=sqlserver.example;Initial Catalog=SampleTest;User ID=sa;Password=<password>;";
			this.cnBELNELIX = "Driver={BELNELIX Driver for QuickBooks};DFQ=D:\\Dradatia\\QuickBooksFiles\\Sample\\TEST-SMP.qbw;SERVER=BELNELIX;OptimizerDBFolder=D:\\Dradatia\\SELVETIA\\SELVETIA\\bin\\Debug\\OPTIMIZER\\;OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;IteratorChunkSize=20000";
			this._SQLSelectOriginal = "";
			this._SQLSelect = "";
			this._QBSelect = "";
			this._QBWhere = "";
			this.Logger = null;
			this._BitFactoryLogFilePath = "";
			this._BitFactoryLogFileName = "";
			this._SQLSelectStatement = "";
			this._SQLInsertStatement = "";
			this._SQLInsertValuesStatement = "";
			this._iDeleted = 0;
			this._iInserted = 0;
			this._QBTableRecordCount = 0;
			this._QBQueryRecordCount = 0;
			this._QBTotalRecordCount = 0;
			this._QBFromDate = "";
			this._QBFromDateString = "";
			this._QBFromTimeStampString = "";
			this._QBToDateString = "";
			this._QBToTimeStampString = "";
			this._qbDays = "";
			this._qbMonths = "";
			this._qbYears = "";
			this._DaysBack = 30;
			this._DeepScanRecordsInsertedCount = 0;
			// DeepScanIsRequired reads this: with an empty SQL table, a pull of at most this many
			// rows skips the deep scan, and a company file more than this many rows ahead of SQL
			// forces one.
			this._RecordCountThreshold = 50000;
			this._DeepScanDaysBack = 30;
			this._CompanyName = "";
			this._NameOfTable = "";
			this._CurrentEvent = "";
			this._SyncActionBeingExecuted = "";
			this._PointOfSale = "";
			this._InstanceAction = "";
			this._MaxTimeModifiedTimeStampFromSQL = "";
			this.oSQL = null;
			this._SQLTotalRecordCount = 0;
			this._SQLFromDate = "";
			this._SQLFromDateString = "";
			this._SQLFromTimeStampString = "";
			this._SQLToDateString = "";
			this._SQLToTimeStampString = "";
			this._iInsertedToRemoveCount = 0;
		}

		/// <summary>
		/// Counts rows in the company file that match _QBWhere. The leading "WHERE " is stripped
		/// because DBLookup takes only the condition. A blank count means 0, and any error returns
		/// -1 after logging.
		/// </summary>
		internal int GetRecordCountFromQBTable()
		{
			int returnValue = 0;
			try
			{
				string strWhere = this._QBWhere;
				// BuildWhereClause produces " WHERE  TimeModified >= ...", so removing "WHERE "
				// leaves "  TimeModified >= ..." with its leading spaces. The match is
				// case-sensitive and removes every occurrence.
				strWhere = Strings.Replace(strWhere, "WHERE ", "", 1, -1, CompareMethod.Binary);
				// VB string comparison treats null as empty, so a null condition and an empty one
				// both end up as "".
				if (Operators.CompareString(strWhere, null, false) == 0)
				{
					strWhere = "";
				}
				object[] Args = new object[]
				{
					"Count(*)",
					this._NameOfTable,
					strWhere,
					""
				};
				// DBLookup is bound at run time, and copyBack lets the table and condition
				// arguments be written back if the called method takes them by reference. After
				// the call, a true entry means a value came back.
				bool[] copyBack = new bool[]
				{
					false,
					true,
					true,
					false
				};
				string sCount = Conversions.ToString(NewLateBinding.LateGet(this.oODBC, null, "DBLookup", Args, null, null, copyBack));
				if (copyBack[1])
				{
					this._NameOfTable = Conversions.ToString(Args[1]);
				}
				if (copyBack[2])
				{
					strWhere = Conversions.ToString(Args[2]);
				}
				// An empty lookup result counts as zero rows. A non-numeric result makes ToInteger
				// throw, and the catch below then returns -1.
				if (Operators.CompareString(sCount, "", false) == 0)
				{
					sCount = "0";
				}
				returnValue = Conversions.ToInteger(sCount);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				returnValue = -1;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			return returnValue;
		}

		/// <summary>
		/// Wraps the column names Desc and Memo in double quotes when they are followed by a comma
		/// or a space, so "SELECT Memo, Desc FROM T" becomes "SELECT "Memo", "Desc" FROM T".
		/// Matching is case-sensitive, so "desc" and "DESC" are left alone, while any " Desc " with
		/// this casing is quoted whatever its role. On an exception, the input is returned
		/// unchanged.
		/// </summary>
		private string FixODBCReservedWordFieldName(string SQLText)
		{
			string returnValue = SQLText;
			try
			{
				string sQuery = SQLText;
				returnValue = sQuery;
				if (Strings.InStr(sQuery, "", CompareMethod.Binary) != 0)
				{
					sQuery = Strings.Replace(sQuery, "", "", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Desc,", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Desc,", " \"Desc\",", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Desc ", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Desc ", " \"Desc\" ", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Memo ", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Memo ", " \"Memo\" ", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Memo,", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Memo,", " \"Memo\",", 1, -1, CompareMethod.Binary);
				}
				returnValue = sQuery;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			return returnValue;
		}

		private void GetRecordCountAndTimeDataFromSQLandQBTable()
		{
			SQLServer oSQL = new SQLServer();
			oSQL.ConnectionString = this._SQLConnectionString;
			oSQL.InitializeLogging(this._BitFactoryLogFilePath);
			string sSQLText = "";
			string sCountOfRecords = "";
			string sMaxTimeModified = "";
			string sMaxTimeCreated = "";
			string sMinTimeCreated = "";
			string sSQLMinTimeCreated = "";
			string sSQLMaxTimeCreated = "";
			string sSQLMaxTimeModified = "";
			string tableNameWithBraces = this.AddBracesToTableName();
			bool blnHasTimeModified = true;
			blnHasTimeModified = this.TableHasTimeModifiedField(this._NameOfTable);
			bool blnSpecialTable = false;
			// There are three query shapes. Tables with TimeModified get a count plus created and
			// modified bounds. ReceivePaymentToDeposit takes all three bounds from TxnDate. Every
			// other table gets only a count and leaves the date fields untouched.
			if (blnHasTimeModified)
			{
				sSQLText = "SELECT COUNT(*) AS RecordCount, Min(TimeCreated) AS MinTimeCreated, Max(TimeCreated) AS MaxTimeCreated, Max(TimeModified) AS MaxTimeModified FROM " + tableNameWithBraces;
			}
			else if (Operators.CompareString(this._NameOfTable, "[ReceivePaymentToDeposit]", false) == 0 || Operators.CompareString(this._NameOfTable, "ReceivePaymentToDeposit", false) == 0)
			{
				sSQLText = "SELECT COUNT(*) AS RecordCount, Min(TxnDate) AS MinTimeCreated, Max(TxnDate) AS MaxTimeCreated, Max(TxnDate) AS MaxTimeModified FROM " + tableNameWithBraces;
				blnSpecialTable = true;
			}
			else
			{
				if (Operators.CompareString(this._NameOfTable, "ItemAssembliesCanBuild", false) == 0 || Operators.CompareString(this._NameOfTable, "[ItemAssembliesCanBuild]", false) == 0)
				{
					sSQLText = "SELECT COUNT(*) AS RecordCount FROM " + tableNameWithBraces;
					blnSpecialTable = false;
				}
				else
				{
					sSQLText = "SELECT COUNT(*) AS RecordCount FROM " + tableNameWithBraces;
				}
			}
			try
			{
				object[] Args = new object[]
				{
					sSQLText
				};
				bool[] copyBack = new bool[]
				{
					true
				};
				// The same statement runs on the company file here and on SQL Server below, so the
				// column aliases must exist on both sides.
				DataTable dt = (DataTable)NewLateBinding.LateGet(this.oODBC, null, "GetDataTable", Args, null, null, copyBack);
				if (copyBack[0])
				{
					sSQLText = Conversions.ToString(Args[0]);
				}
				foreach (DataRow dr in dt.Rows)
				{
					// An aggregate query returns a single row; if the count is not numeric,
					// ToInteger throws and the remaining fields keep their old values.
					sCountOfRecords = dr["RecordCount"].ToString();
					this._QBTotalRecordCount = Conversions.ToInteger(sCountOfRecords);
					if (blnHasTimeModified)
					{
						sMinTimeCreated = dr["MinTimeCreated"].ToString();
					}
					if (blnHasTimeModified)
					{
						sMaxTimeCreated = dr["MaxTimeCreated"].ToString();
					}
					if (blnHasTimeModified)
					{
						sMaxTimeModified = dr["MaxTimeModified"].ToString();
					}
					if (blnSpecialTable)
					{
						sMinTimeCreated = dr["MinTimeCreated"].ToString();
					}
					if (blnSpecialTable)
					{
						sMaxTimeCreated = dr["MaxTimeCreated"].ToString();
					}
					if (blnSpecialTable)
					{
						sMaxTimeModified = dr["MaxTimeModified"].ToString();
					}
				}
				// Aggregates over an empty table come back as DBNull, whose ToString is empty, so
				// such bounds fall back to 01/01/1900 instead of failing in ToDate.
				if (blnHasTimeModified || blnSpecialTable)
				{
					if (!Information.IsDate(sMinTimeCreated))
					{
						sMinTimeCreated = "01/01/1900";
					}
					this._QBFromDate = Conversions.ToString(Conversions.ToDate(sMinTimeCreated));
					// The from-date is kept twice, once set to the beginning of its day and once
					// at its exact time.
					this._QBFromDateString = this.ConvertDateToQBDateString(Conversions.ToDate(this._QBFromDate), CreditMemo.BeginingOrEndingOfDay.BeginningOfDay, CreditMemo.DateFormatStyle.StandardDate);
					this._QBFromTimeStampString = this.ConvertDateToQBDateString(Conversions.ToDate(this._QBFromDate), CreditMemo.BeginingOrEndingOfDay.ExactTimeDate, CreditMemo.DateFormatStyle.StandardDate);
					if (!Information.IsDate(sMaxTimeCreated))
					{
						sMaxTimeCreated = "01/01/1900";
					}
					this._QBMaxCreatedDate = Conversions.ToDate(sMaxTimeCreated);
					if (!Information.IsDate(sMaxTimeModified))
					{
						sMaxTimeModified = "01/01/1900";
					}
					this._QBToDate = Conversions.ToDate(sMaxTimeModified);
					this._QBToDateString = this.ConvertDateToQBDateString(this._QBToDate, CreditMemo.BeginingOrEndingOfDay.EndOfDay, CreditMemo.DateFormatStyle.StandardDate);
					this._QBToTimeStampString = this.ConvertDateToQBDateString(this._QBToDate, CreditMemo.BeginingOrEndingOfDay.EndOfDay, CreditMemo.DateFormatStyle.DateTimeStamp);
				}
				// sSQLText may have been written back by the late-bound call above.
				// sCountOfRecords is reused here, so the SQL Server count replaces the
				// company-file count.
				dt = oSQL.GetDataTable(sSQLText);
				foreach (DataRow drSQL in dt.Rows)
				{
					sCountOfRecords = drSQL["RecordCount"].ToString();
					if (blnHasTimeModified)
					{
						sSQLMinTimeCreated = drSQL["MinTimeCreated"].ToString();
					}
					if (blnHasTimeModified)
					{
						sSQLMaxTimeCreated = drSQL["MaxTimeCreated"].ToString();
					}
					if (blnHasTimeModified)
					{
						sSQLMaxTimeModified = drSQL["MaxTimeModified"].ToString();
					}
					if (blnSpecialTable)
					{
						sSQLMinTimeCreated = drSQL["MinTimeCreated"].ToString();
					}
					if (blnSpecialTable)
					{
						sSQLMaxTimeCreated = drSQL["MaxTimeCreated"].ToString();
					}
					if (blnSpecialTable)
					{
						sSQLMaxTimeModified = drSQL["MaxTimeModified"].ToString();
					}
				}
				// When the SQL table is empty, its bounds are seeded from the company file's
				// earliest TimeCreated. If that date is D, the SQL from-date, max created and max
				// modified all become D, so the timestamp handed to BuildWhereClause starts the
				// next pull at D.
				if (Conversions.ToInteger(sCountOfRecords) == 0 && (blnHasTimeModified || blnSpecialTable))
				{
					if (Operators.CompareString(sSQLMinTimeCreated, "", false) == 0)
					{
						sSQLMinTimeCreated = Conversions.ToString(Conversions.ToDate(sMinTimeCreated));
					}
					if (Operators.CompareString(sSQLMaxTimeCreated, "", false) == 0)
					{
						sSQLMaxTimeCreated = Conversions.ToString(Conversions.ToDate(sMinTimeCreated));
					}
					if (Operators.CompareString(sSQLMaxTimeModified, "", false) == 0)
					{
						sSQLMaxTimeModified = Conversions.ToString(Conversions.ToDate(sMinTimeCreated));
					}
					sMinTimeCreated = sSQLMinTimeCreated;
					sMaxTimeCreated = sSQLMinTimeCreated;
				}
				this._SQLTotalRecordCount = Conversions.ToInteger(sCountOfRecords);
				if (blnHasTimeModified || blnSpecialTable)
				{
					if (!Information.IsDate(sSQLMinTimeCreated))
					{
						sSQLMinTimeCreated = "01/01/1900";
					}
					// This uses sSQLMinTimeCreated, the SQL Server value, so the SQL Server from-date
					// follows the SQL Server table.
					this._SQLFromDate = Conversions.ToString(Conversions.ToDate(sSQLMinTimeCreated));
					// FormatDateTime with ShortDate follows the current culture's short date
					// pattern, unlike the company-file strings built above.
					this._SQLFromDateString = Conversions.ToString(Strings.FormatDateTime(Conversions.ToDate(this._SQLFromDate), DateFormat.ShortDate));
					this._SQLFromTimeStampString = this.ConvertDateToTimeStamp(Conversions.ToDate(this._SQLFromDate), 0);
					if (!Information.IsDate(sSQLMaxTimeCreated))
					{
						sSQLMaxTimeCreated = "01/01/1900";
					}
					this._SQLMaxCreatedDate = Conversions.ToDate(sSQLMaxTimeCreated);
					if (!Information.IsDate(sSQLMaxTimeModified))
					{
						sSQLMaxTimeModified = "01/01/1900";
					}
					this._SQLToDate = Conversions.ToDate(sSQLMaxTimeModified);
					this._SQLToDateString = Conversions.ToString(Strings.FormatDateTime(this._SQLToDate, DateFormat.ShortDate));
					this._SQLToTimeStampString = this.ConvertDateToTimeStamp(this._SQLToDate, 0);
					// BuildWhereClause reads this field, so this method must run before it; the
					// field is built with mode 1, unlike the mode 0 strings above.
					this._MaxTimeModifiedTimeStampFromSQL = this.ConvertDateToTimeStamp(this._SQLToDate, 1);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				// For every table other than ItemAssembliesCanBuild, the failing statement is
				// logged together with the exception.
				if (Operators.CompareString(this._NameOfTable, "ItemAssembliesCanBuild", false) != 0)
				{
					this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString() + "\r\n" + sSQLText);
				}
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Builds both incremental filters from _MaxTimeModifiedTimeStampFromSQL. The company-file
		/// side filters on TimeModified and the SQL side on ColumnName. With timestamp T and column
		/// X, this gives " WHERE  TimeModified &gt;= T" and " WHERE  X &gt;= T". T is appended as
		/// it is, so its quoting depends on how ConvertDateToTimeStamp formats it.
		/// </summary>
		private void BuildWhereClause(string ColumnName)
		{
			try
			{
				// Both filters are cleared first, so a table without TimeModified gets no filter
				// and its next query reads every row.
				this._QBWhere = "";
				this._SQLWhere = "";
				bool hasTimeModifiedField = this.TableHasTimeModifiedField(this._NameOfTable);
				if (hasTimeModifiedField)
				{
					// VB comparison treats null as empty, so a timestamp still at its constructor
					// value of "" also leaves both filters empty.
					if (Operators.CompareString(this._MaxTimeModifiedTimeStampFromSQL, null, false) != 0)
					{
						this._QBWhere = " WHERE  TimeModified >= " + this._MaxTimeModifiedTimeStampFromSQL;
					}
					if (Operators.CompareString(this._MaxTimeModifiedTimeStampFromSQL, null, false) != 0)
					{
						this._SQLWhere = " WHERE  " + ColumnName + " >= " + this._MaxTimeModifiedTimeStampFromSQL;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Doubles single quotes, trims, and wraps the result in quotes with a leading space, ready
		/// to follow a comma or keyword. For example, "O'Brien " becomes " 'O''Brien'". Trim runs
		/// after escaping, so only outer whitespace is removed.
		/// </summary>
		internal string SQLText(string sText)
		{
			string returnValue = sText;
			try
			{
				returnValue = " '" + Strings.Trim(Strings.Replace(sText, "'", "''", 1, -1, CompareMethod.Binary)) + "'";
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			return returnValue;
		}

		/// <summary>
		/// Runs _SQLSelect on SQL Server after bracketing reserved column names and stores the
		/// result in _SQLDataTable. If that fails, the exception is logged and _SQLDataTable keeps
		/// whatever it held before.
		/// </summary>
		private void GetSQLData()
		{
			SQLServer oSQL = new SQLServer();
			oSQL.ConnectionString = this._SQLConnectionString;
			oSQL.InitializeLogging(this._BitFactoryLogFilePath);
			try
			{
				this._CurrentEvent = "Retrieving SQL Server Data";
				this._InstanceAction = "Retrieving SQL Server Data";
				this.UpdateEventListBox(this._InstanceAction);
				this._SQLDataTable = oSQL.GetDataTable(this.FixSQLServerReservedWordFieldName(this._SQLSelect));
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			finally
			{
				oSQL = null;
			}
		}

		/// <summary>
		/// Like FixODBCReservedWordFieldName, but uses square brackets and also handles " Name,".
		/// Name is matched only before a comma, so "SELECT ListID, Name, Desc FROM T" becomes
		/// "SELECT ListID, [Name], [Desc] FROM T", while " Name FROM" is left alone.
		/// </summary>
		private string FixSQLServerReservedWordFieldName(string SQLText)
		{
			string returnValue = SQLText;
			try
			{
				string sQuery = SQLText;
				returnValue = sQuery;
				if (Strings.InStr(sQuery, "", CompareMethod.Binary) != 0)
				{
					sQuery = Strings.Replace(sQuery, "", "", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Desc,", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Desc,", " [Desc],", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Desc ", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Desc ", " [Desc] ", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Memo,", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Memo,", " [Memo],", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Memo ", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Memo ", " [Memo] ", 1, -1, CompareMethod.Binary);
				}
				if (Strings.InStr(sQuery, " Name,", CompareMethod.Binary) > 0)
				{
					sQuery = Strings.Replace(sQuery, " Name,", " [Name],", 1, -1, CompareMethod.Binary);
				}
				returnValue = sQuery;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			return returnValue;
		}

		/// <summary>
		/// Reads MAX(TimeModified) from the SQL table and converts it with ConvertDateToTimeStamp
		/// mode 1. A non-date result, such as from an empty table, falls back to 01/01/1900. An
		/// empty string is returned only when an exception is caught.
		/// </summary>
		internal string GetMaxTimeStampModifiedFromSQLTablePlusOneSecond()
		{
			string returnResult = "";
			try
			{
				SQLServer oSQL = new SQLServer();
				oSQL.ConnectionString = this._SQLConnectionString;
				oSQL.InitializeLogging(this._BitFactoryLogFilePath);
				string sMaxTimeModified = oSQL.DBLookup("MAX(TimeModified)", this._NameOfTable, "", "", true);
				if (Information.IsDate(sMaxTimeModified))
				{
					returnResult = this.ConvertDateToTimeStamp(Conversions.ToDate(sMaxTimeModified), 1);
					return returnResult;
				}
				returnResult = this.ConvertDateToTimeStamp(Conversions.ToDate("01/01/1900"), 1);
				return returnResult;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			finally
			{
				this.oSQL = null;
			}

			return returnResult;
		}

		/// <summary>
		/// Returns the SQL Server row count for the table name without braces, or -1 when the count
		/// throws.
		/// </summary>
		internal int GetRecordCountFromSQLTable()
		{
			int returnResult = -1;
			try
			{
				SQLServer oSQL = new SQLServer();
				oSQL.ConnectionString = this._SQLConnectionString;
				oSQL.InitializeLogging(this._BitFactoryLogFilePath);
				oSQL.GetRecordCountForTables(this.RemoveBracesFromTableName());
				returnResult = oSQL.RecordCount;
				return returnResult;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			finally
			{
				this.oSQL = null;
			}

			return returnResult;
		}

		/// <summary>
		/// TRUNCATE removes every row with no filter, so call BackupSQLTable first when the data
		/// must be kept. The return value is 0 when the truncate ran and -1 when it failed.
		/// </summary>
		internal int DeleteAllRecordsFromSQLTable()
		{
			int returnResult = -1;
			SQLServer oSQL = new SQLServer();
			oSQL.ConnectionString = this._SQLConnectionString;
			oSQL.InitializeLogging(this._BitFactoryLogFilePath);
			try
			{
				this._InstanceAction = "DeleteAllRecordsFromSQLTable(" + this.AddBracesToTableName() + ") Function Executing";
				this.UpdateEventListBox(this._InstanceAction);
				oSQL.ExecuteNonQuery("TRUNCATE TABLE " + this.AddBracesToTableName());
				returnResult = 0;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			finally
			{
				oSQL = null;
			}
			return returnResult;
		}

		/// <summary>
		/// Copies the table with SELECT INTO into a new table named from the unbraced table name,
		/// "_Backup_" and GetDateTimeString of the current time, but only when the table has rows.
		/// It returns true even when the table was empty and nothing was copied. It returns false
		/// when an exception was caught, for example when SELECT INTO finds that a table with the
		/// target name already exists.
		/// </summary>
		internal bool BackupSQLTable()
		{
			bool returnResult = false;
			SQLServer oSQL = new SQLServer();
			oSQL.ConnectionString = this._SQLConnectionString;
			oSQL.InitializeLogging(this._BitFactoryLogFilePath);
			try
			{
				this._InstanceAction = "BackupSQLTableBackupSQLTable(" + this._NameOfTable + ") Function Executing";
				this.UpdateEventListBox(this._InstanceAction);
				oSQL.GetRecordCountForTables(this.RemoveBracesFromTableName());
				if (oSQL.RecordCount > 0)
				{
					oSQL.ExecuteNonQuery(string.Concat(new string[]
					{
						"SELECT * INTO ",
						this.RemoveBracesFromTableName(),
						"_Backup_",
						this.GetDateTimeString(DateAndTime.Now),
						" FROM ",
						this.AddBracesToTableName()
					}));
				}
				returnResult = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			finally
			{
				oSQL = null;
			}
			return returnResult;
		}

		/// <summary>
		/// Decides whether an incremental pull of DataTableRecordCount rows is enough, using the
		/// counts set by GetRecordCountAndTimeDataFromSQLandQBTable. The tests run in order and the
		/// first match returns.
		/// </summary>
		internal bool DeepScanIsRequired(int DataTableRecordCount)
		{
			bool returnResult = false;
			try
			{
				// Checked arithmetic throws OverflowException on overflow; the catch then logs it,
				// and the method returns false.
				int iQBcountMinusPOScount = checked(this._QBTotalRecordCount - this._SQLTotalRecordCount);
				// For example, with 1000 rows in the company file, 900 in SQL and a pull of 50,
				// the difference of 100 exceeds 50, so a deep scan is required.
				if (iQBcountMinusPOScount > DataTableRecordCount)
				{
					this._InstanceAction = "A DEEP SCAN IS REQUIRED ON " + this._NameOfTable;
					this.UpdateEventListBox(this._InstanceAction);
					returnResult = true;
					return returnResult;
				}
				// For example, with 900 rows in the company file, 1000 in SQL and a pull of 50,
				// the difference of -100 fails the first test, but its absolute value of 100
				// exceeds 50.
				if (Math.Abs(checked(this._QBTotalRecordCount - this._SQLTotalRecordCount)) > DataTableRecordCount)
				{
					this._InstanceAction = "A DEEP SCAN IS REQUIRED ON " + this._NameOfTable;
					this.UpdateEventListBox(this._InstanceAction);
					returnResult = true;
					return returnResult;
				}
				if (iQBcountMinusPOScount > 0)
				{
					if (iQBcountMinusPOScount > DataTableRecordCount)
					{
						if (checked(iQBcountMinusPOScount - DataTableRecordCount) > DataTableRecordCount)
						{
							this._InstanceAction = "A DEEP SCAN IS REQUIRED ON " + this._NameOfTable;
							this.UpdateEventListBox(this._InstanceAction);
							returnResult = true;
							return returnResult;
						}
					}
				}
				// An empty SQL table with a pull no larger than the threshold needs no deep scan.
				if (this._SQLTotalRecordCount == 0 && DataTableRecordCount <= this._RecordCountThreshold)
				{
					returnResult = false;
					return returnResult;
				}
				// For example, with 60000 rows in the company file, 5000 in SQL and a pull of
				// 60000, the earlier tests fail because 55000 is not above 60000. Here 60000 -
				// 50000 = 10000 exceeds 5000, so the result is true.
				if (checked(this._QBTotalRecordCount - this._RecordCountThreshold) > this._SQLTotalRecordCount)
				{
					returnResult = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
				ProjectData.ClearProjectError();
			}
			return returnResult;
		}
	}
}
