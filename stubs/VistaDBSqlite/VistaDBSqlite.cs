// Stands in for the VistaDB engine's ADO.NET provider: the settings database file (the connection
// string is its path, or "Data Source=<path>") is a SQLite file, queried in VistaDB's T-SQL-like
// dialect. A missing database file is made from the schema script of the same name with ".sql"
// beside it (the program ships Settings\Settings.sql), as the shipped database would be.
using System.IO;
using Mono.Data.Sqlite;
using SqlServerSqlite;

namespace VistaDBSqlite
{
	public class VistaDBSqliteFactory : SqliteStandInFactory<VistaDBSqliteConnection>
	{
		public static readonly VistaDBSqliteFactory Instance = new VistaDBSqliteFactory();
	}

	public class VistaDBSqliteConnection : SqliteStandInConnection
	{
		protected override string FilePath => Path.GetFullPath(NativePath(ConnectionString.Contains("=") ? Part("Data Source") : ConnectionString.Trim()));

		public override void Open()
		{
			string file = FilePath;
			string script = Path.ChangeExtension(file, ".sql");
			if (!File.Exists(file) && File.Exists(script))
			{
				File.WriteAllBytes(file, new byte[0]);
				base.Open();
				try
				{
					using (SqliteCommand command = new SqliteCommand(Translate(File.ReadAllText(script)), Inner))
					{
						command.ExecuteNonQuery();
					}
				}
				catch
				{
					Close();
					File.Delete(file);
					throw;
				}
				return;
			}
			base.Open();
		}
	}
}
