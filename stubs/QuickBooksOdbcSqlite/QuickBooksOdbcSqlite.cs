// Stands in for QuickBooks behind the BELNELIX ODBC driver: the company file named by DFQ= in the
// connection string is a SQLite file holding the QuickBooks tables (Company, Customer, Invoice,
// InvoiceLine, ...). Answers the driver's procedures sp_Tables, sp_columns <t>, SP_PRIMARYKEYS <t>
// (its declared key), SP_OPTIMIZEFULLSYNC/SP_OPTIMIZEUPDATESYNC <t>|ALL (no optimizer cache here:
// nothing to refresh) and the ODBC date escapes {d '...'}, {ts '...'}. DataSource is the open file.
using System.IO;
using System.Text.RegularExpressions;
using SqlServerSqlite;

namespace QuickBooksOdbcSqlite
{
	public class QuickBooksOdbcSqliteFactory : SqliteStandInFactory<QuickBooksOdbcSqliteConnection>
	{
		public static readonly QuickBooksOdbcSqliteFactory Instance = new QuickBooksOdbcSqliteFactory();
	}

	public class QuickBooksOdbcSqliteConnection : SqliteStandInConnection
	{
		protected override string FilePath => Path.GetFullPath(NativePath(Regex.Match(ConnectionString, @"(?:^|;)\s*DFQ\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim()));

		protected override string TranslateStatement(string s)
		{
			Match match = Regex.Match(s, @"^(sp_\w+)\s*(.*)$", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return base.TranslateStatement(s);
			}
			string table = "'" + Unquote(match.Groups[2].Value).Replace("'", "''") + "'";
			switch (match.Groups[1].Value.ToUpperInvariant())
			{
				case "SP_TABLES":
					return "SELECT name AS TableName, 'TABLE' AS TableType FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' ORDER BY name";
				case "SP_COLUMNS":
					return "SELECT name AS ColumnName, UPPER(CASE WHEN instr(type, '(') > 0 THEN trim(substr(type, 1, instr(type, '(') - 1)) ELSE type END) AS TypeName, CASE WHEN instr(type, '(') > 0 THEN CAST(substr(type, instr(type, '(') + 1) AS INTEGER) ELSE 0 END AS Precision, CASE WHEN instr(type, ',') > 0 THEN CAST(substr(type, instr(type, ',') + 1) AS INTEGER) ELSE 0 END AS Scale, CASE WHEN \"notnull\" THEN 'NO' ELSE 'YES' END AS Is_Nullable FROM pragma_table_info(" + table + ") ORDER BY cid";
				case "SP_PRIMARYKEYS":
					return "SELECT name AS ColumnName FROM pragma_table_info(" + table + ") WHERE pk > 0 ORDER BY pk";
				case "SP_OPTIMIZEFULLSYNC":
				case "SP_OPTIMIZEUPDATESYNC":
					return null;
				default:
					throw new InvalidDataException("Unknown stored procedure " + match.Groups[1].Value);
			}
		}
	}
}
