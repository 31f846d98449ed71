// Stands in for an ADO.NET provider (connection, command, factory) over one SQLite file: the SQL
// text sent by the program is translated statement by statement (T-SQL/ODBC forms to SQLite) and
// run through Mono.Data.Sqlite. Shared by the SQL Server, VistaDB and QuickBooks ODBC stand-ins.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerSqlite
{
	public abstract class SqliteStandInConnection : DbConnection
	{
		private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

		private string _ConnectionString = "";

		protected internal SqliteConnection Inner;

		public override string ConnectionString
		{
			get { return _ConnectionString; }
			set { _ConnectionString = value ?? ""; }
		}

		/// <summary>Full path of the SQLite file this connection opens.</summary>
		protected abstract string FilePath { get; }

		public override string Database => Path.GetFileNameWithoutExtension(FilePath);

		public override string DataSource => FilePath;

		public override string ServerVersion => "SQLite " + SqliteConnection.SQLiteVersion;

		public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;

		/// <summary>Value of a key of the connection string ("" when absent); backslash paths are made native.</summary>
		protected string Part(params string[] keys)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
			foreach (string key in keys)
			{
				if (builder.TryGetValue(key, out object value))
				{
					return Convert.ToString(value).Trim();
				}
			}
			return "";
		}

		protected static string NativePath(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

		public override void Open()
		{
			string filePath = FilePath;
			if (!File.Exists(filePath))
			{
				throw new InvalidOperationException("Cannot open database \"" + filePath + "\": the file does not exist.");
			}
			Inner = new SqliteConnection("Data Source=" + filePath + ";Version=3;");
			Inner.Open();
			Run("PRAGMA busy_timeout = 10000");
		}

		public override void Close()
		{
			Inner?.Close();
			Inner = null;
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction();

		protected override DbCommand CreateDbCommand() => new SqliteStandInCommand { Connection = this };

		protected internal object Run(string sql, params object[] values)
		{
			using (SqliteCommand sqliteCommand = new SqliteCommand(sql, Inner))
			{
				for (int i = 0; i < values.Length; i++)
				{
					sqliteCommand.Parameters.AddWithValue("@v" + i, values[i]);
				}
				return sqliteCommand.ExecuteScalar();
			}
		}

		protected List<string> Column(string sql, params object[] values)
		{
			List<string> list = new List<string>();
			using (SqliteCommand sqliteCommand = new SqliteCommand(sql, Inner))
			{
				for (int i = 0; i < values.Length; i++)
				{
					sqliteCommand.Parameters.AddWithValue("@v" + i, values[i]);
				}
				using (SqliteDataReader reader = sqliteCommand.ExecuteReader())
				{
					while (reader.Read())
					{
						list.Add(Convert.ToString(reader.GetValue(0)));
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Translates a batch: splits it into statements and joins the SQLite forms of those that are
		/// not no-ops. Statements done here at once (table rebuilds, CREATE DATABASE) first run those before them.
		/// </summary>
		protected internal string Translate(string batch)
		{
			List<string> list = new List<string>();
			foreach (string statement in Split(batch))
			{
				if (list.Count > 0 && Regex.IsMatch(statement.Trim(), @"^(ALTER\s+TABLE|CREATE\s+DATABASE)\b", I))
				{
					Run(string.Join(";\n", list));
					list.Clear();
				}
				string text = TranslateStatement(statement.Trim());
				if (!string.IsNullOrWhiteSpace(text))
				{
					list.Add(text);
				}
			}
			string sql = list.Count == 0 ? "SELECT 0 WHERE 0" : string.Join(";\n", list);
			if (Regex.IsMatch(sql, @"\bINFORMATION_SCHEMA\.", I))
			{
				RefreshInformationSchema();
			}
			return sql;
		}

		/// <summary>Splits at top-level ';' and before CREATE/ALTER TABLE/DBCC that start a new statement without one.</summary>
		internal static List<string> Split(string batch)
		{
			List<string> list = new List<string>();
			StringBuilder sb = new StringBuilder();
			char quote = '\0';
			for (int i = 0; i < batch.Length; i++)
			{
				char c = batch[i];
				if (quote != '\0')
				{
					if (c == quote)
					{
						quote = '\0';
					}
				}
				else if (c == '\'' || c == '"')
				{
					quote = c;
				}
				else if (c == '[')
				{
					quote = ']';
				}
				else if (c == ';')
				{
					list.Add(sb.ToString());
					sb.Clear();
					continue;
				}
				else if ((i == 0 || !char.IsLetterOrDigit(batch[i - 1]) && batch[i - 1] != '_' && batch[i - 1] != '@') && sb.ToString().Trim().Length > 0 && Regex.IsMatch(batch.Substring(i, Math.Min(20, batch.Length - i)), @"^(CREATE\s|ALTER\s+(TABLE|DATABASE|VIEW)\b|DBCC\b)", RegexOptions.IgnoreCase))
				{
					list.Add(sb.ToString());
					sb.Clear();
				}
				sb.Append(c);
			}
			list.Add(sb.ToString());
			return list;
		}

		/// <summary>SQLite form of one statement, or null when it has no effect here.</summary>
		protected virtual string TranslateStatement(string s)
		{
			if (s.Length == 0 || Regex.IsMatch(s, @"^(ALTER\s+DATABASE\b|DBCC\b|SET\s+IDENTITY_INSERT\b)", I))
			{
				return null;
			}
			// Text literals are set aside while the statement is rewritten, so no rule changes the text they hold.
			List<string> literals = new List<string>();
			s = Regex.Replace(s, @"'(?:[^']|'')*'", m => { literals.Add(m.Value); return "'\u0001" + (literals.Count - 1) + "'"; });
			Func<string, string> restore = x => x == null ? null : Regex.Replace(x, @"'\u0001(\d+)'", m => Regex.Replace(literals[int.Parse(m.Groups[1].Value)], @"^'(\d{4}-\d{1,2}-\d{1,2}|\d{1,2}/\d{1,2}/\d{4})((?:[ T]+\d{1,2}:\d{2}(?::\d{2})?(?:\.\d+)?(?:\s*[AaPp][Mm])?)?)'$", IsoDate));
			s = Regex.Replace(s, @"\{\s*(?:d|ts|t)\s+('[^']*')\s*\}", "$1", I);
			s = Regex.Replace(s, @"(?<![\w'])N'", "'");
			s = Regex.Replace(s, @"\[dbo\]\.|\bdbo\.", "", I);
			s = Regex.Replace(s, @"^TRUNCATE\s+TABLE\b", "DELETE FROM", I);
			s = Regex.Replace(s, @"^SELECT\s+(.*?)\s+INTO\s+(\[[^\]]+\]|\S+)\s+FROM\b", "CREATE TABLE $2 AS SELECT $1 FROM", I);
			Match match = Regex.Match(s, @"^ALTER\s+TABLE\s+(\[[^\]]+\]|\w+)\s+(ADD\s+CONSTRAINT\s+(?:\[[^\]]+\]|\w+)\s+(.*)|ALTER\s+COLUMN\s+(\[[^\]]+\]|\w+)\s+(.*))$", I);
			if (match.Success)
			{
				AlterTable(Unquote(match.Groups[1].Value), match.Groups[3].Success ? restore(match.Groups[3].Value) : null, match.Groups[4].Value, restore(match.Groups[5].Value));
				return null;
			}
			if (Regex.IsMatch(s, @"^(CREATE\s+TABLE|ALTER\s+TABLE)\b", I))
			{
				s = ColumnTypes(s);
			}
			s = Regex.Replace(s, @"\b(NON)?CLUSTERED\b", "", I);
			s = Regex.Replace(s, @"\bWITH\s*\([^()]*\)", "", I);
			s = Regex.Replace(s, @"\b(TEXTIMAGE_)?ON\s+\[PRIMARY\]", "", I);
			s = Regex.Replace(s, @"@@IDENTITY|\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", I);
			s = Regex.Replace(s, @"'\s*\+(?!\+)", "' ||");
			s = Regex.Replace(s, @"(?<!\+)\+\s*'", "|| '");
			s = Regex.Replace(s, @"(\[[^\]]+\]|\w+)\.INFORMATION_SCHEMA\.", "INFORMATION_SCHEMA.", I);
			Match top = Regex.Match(s, @"\bTOP\s*\(?\s*(\d+)\s*\)?", I);
			if (top.Success)
			{
				s = s.Remove(top.Index, top.Length).TrimEnd() + " LIMIT " + top.Groups[1].Value;
			}
			return restore(s);
		}

		private static string IsoDate(Match m)
		{
			string text = m.Groups[1].Value + m.Groups[2].Value;
			if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime result) && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
			{
				return m.Value;
			}
			return "'" + result.ToString(m.Groups[2].Value.Trim().Length == 0 ? "yyyy-MM-dd" : (result.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff"), CultureInfo.InvariantCulture) + "'";
		}

		/// <summary>Column definitions: IDENTITY becomes the SQLite rowid key (other keys turn UNIQUE), (MAX) is dropped, text compares without case as on SQL Server.</summary>
		private static string ColumnTypes(string s)
		{
			string identity = @"\[?(?:big)?int(?:eger)?\]?(\s+NOT\s+NULL)?\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?";
			if (Regex.IsMatch(s, identity, I))
			{
				s = Regex.Replace(s, @"\bPRIMARY\s+KEY\b", "UNIQUE", I);
				s = Regex.Replace(s, identity, "INTEGER PRIMARY KEY AUTOINCREMENT", I);
			}
			s = Regex.Replace(s, @"\(\s*MAX\s*\)", "", I);
			return Regex.Replace(s, @"((?:\]|\w)\s+\[?\b(?:n?(?:var)?char|n?text)\b\]?(?:\s*\(\s*\d+\s*\))?)", "$1 COLLATE NOCASE", I);
		}

		protected static string Unquote(string name) => name.Trim().Trim('[', ']', '"', '\'');

		/// <summary>Changes SQLite cannot make in place (defaults, keys, column types) by rebuilding the table from its edited CREATE text.</summary>
		private void AlterTable(string table, string constraint, string column, string definition)
		{
			string sql = Convert.ToString(Run("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @v0 COLLATE NOCASE", table));
			if (sql.Length == 0)
			{
				throw new InvalidOperationException("Invalid object name '" + table + "'.");
			}
			int openParen = sql.IndexOf('(');
			List<string> items = SplitItems(sql.Substring(openParen + 1, sql.LastIndexOf(')') - openParen - 1));
			Match match = constraint == null ? null : Regex.Match(constraint, @"^DEFAULT\s+(.*?)\s+FOR\s+(\[[^\]]+\]|\w+)$", I);
			if (match != null && match.Success)
			{
				int index = items.FindIndex(x => Unquote(Regex.Match(x.Trim(), @"^(\[[^\]]+\]|""[^""]+""|\w+)").Value).Equals(Unquote(match.Groups[2].Value), StringComparison.OrdinalIgnoreCase));
				items[index] = Regex.Replace(items[index], @"\s+DEFAULT\s+(\(+[^)]*\)+|'[^']*'|\S+)", "", I) + " DEFAULT " + match.Groups[1].Value;
			}
			else if (constraint != null)
			{
				items.Add(Regex.IsMatch(sql, "AUTOINCREMENT", I) ? Regex.Replace(constraint, @"\bPRIMARY\s+KEY\b", "UNIQUE", I) : constraint);
			}
			else
			{
				string text = ColumnTypes(column + " " + definition);
				if (Regex.IsMatch(text, "AUTOINCREMENT", I))
				{
					items = items.Select(x => Regex.Replace(x, @"\bPRIMARY\s+KEY\b", "UNIQUE", I)).ToList();
				}
				int index2 = items.FindIndex(x => Unquote(Regex.Match(x.Trim(), @"^(\[[^\]]+\]|""[^""]+""|\w+)").Value).Equals(Unquote(column), StringComparison.OrdinalIgnoreCase));
				items[index2] = text;
			}
			string columns = string.Join(", ", Column("SELECT '[' || name || ']' FROM pragma_table_info(@v0)", table));
			List<string> indexes = Column("SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = @v0 COLLATE NOCASE AND sql IS NOT NULL", table);
			Run("PRAGMA legacy_alter_table = ON");
			Run("CREATE TABLE [__rebuild] (" + string.Join(", ", items) + "); INSERT INTO [__rebuild] (" + columns + ") SELECT " + columns + " FROM [" + table + "]; DROP TABLE [" + table + "]; ALTER TABLE [__rebuild] RENAME TO [" + table + "]" + string.Concat(indexes.Select(x => "; " + x)));
			Run("PRAGMA legacy_alter_table = OFF");
		}

		private static List<string> SplitItems(string body)
		{
			List<string> list = new List<string>();
			int depth = 0;
			int start = 0;
			char quote = '\0';
			for (int i = 0; i < body.Length; i++)
			{
				char c = body[i];
				if (quote != '\0')
				{
					if (c == quote)
					{
						quote = '\0';
					}
				}
				else if (c == '\'' || c == '"')
				{
					quote = c;
				}
				else if (c == '[')
				{
					quote = ']';
				}
				else if (c == '(')
				{
					depth++;
				}
				else if (c == ')')
				{
					depth--;
				}
				else if (c == ',' && depth == 0)
				{
					list.Add(body.Substring(start, i - start).Trim());
					start = i + 1;
				}
			}
			list.Add(body.Substring(start).Trim());
			return list;
		}

		/// <summary>Attaches (once) an in-memory schema of catalog tables and clears its table.</summary>
		protected void Catalog(string schema, string table, string columns)
		{
			if (!Column("SELECT name FROM pragma_database_list").Contains(schema, StringComparer.OrdinalIgnoreCase))
			{
				Run("ATTACH DATABASE ':memory:' AS [" + schema + "]");
			}
			Run("CREATE TABLE IF NOT EXISTS [" + schema + "].[" + table + "] (" + columns + "); DELETE FROM [" + schema + "].[" + table + "]");
		}

		private void RefreshInformationSchema()
		{
			Catalog("INFORMATION_SCHEMA", "TABLES", "TABLE_CATALOG TEXT COLLATE NOCASE, TABLE_SCHEMA TEXT COLLATE NOCASE, TABLE_NAME TEXT COLLATE NOCASE, TABLE_TYPE TEXT");
			Run("INSERT INTO INFORMATION_SCHEMA.TABLES SELECT @v0, 'dbo', name, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%'", Database);
		}
	}

	public class SqliteStandInCommand : DbCommand
	{
		private readonly SqliteCommand _Inner = new SqliteCommand();

		private SqliteStandInConnection _Connection;

		public override string CommandText { get; set; } = "";

		public override int CommandTimeout
		{
			get { return _Inner.CommandTimeout; }
			set { _Inner.CommandTimeout = value; }
		}

		public override CommandType CommandType { get; set; } = CommandType.Text;

		public override bool DesignTimeVisible { get; set; }

		public override UpdateRowSource UpdatedRowSource { get; set; }

		protected override DbConnection DbConnection
		{
			get { return _Connection; }
			set { _Connection = (SqliteStandInConnection)value; }
		}

		protected override DbParameterCollection DbParameterCollection => _Inner.Parameters;

		protected override DbTransaction DbTransaction
		{
			get { return _Inner.Transaction; }
			set { _Inner.Transaction = (SqliteTransaction)value; }
		}

		public override void Cancel()
		{
			_Inner.Cancel();
		}

		protected override DbParameter CreateDbParameter() => _Inner.CreateParameter();

		public override void Prepare()
		{
		}

		private SqliteCommand Ready()
		{
			_Inner.Connection = _Connection.Inner;
			_Inner.CommandText = _Connection.Translate(CommandText);
			return _Inner;
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Ready().ExecuteReader(behavior);

		public override int ExecuteNonQuery() => Ready().ExecuteNonQuery();

		public override object ExecuteScalar() => Ready().ExecuteScalar();

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_Inner.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>Factory for a stand-in connection type; DataObjx finds it by its static Instance field.</summary>
	public class SqliteStandInFactory<TConnection> : DbProviderFactory where TConnection : SqliteStandInConnection, new()
	{
		public override DbConnection CreateConnection() => new TConnection();

		public override DbCommand CreateCommand() => new SqliteStandInCommand();

		public override DbParameter CreateParameter() => new SqliteParameter();
	}
}
