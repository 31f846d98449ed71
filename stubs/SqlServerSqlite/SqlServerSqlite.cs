// Stands in for SQL Server (System.Data.SqlClient) on this machine: each server is a folder and each
// database one SQLite file "<database>.sqlite" in it; master/sys catalog views (sysdatabases,
// sys.databases, sys.master_files, db_id()) are answered from the files, CREATE DATABASE makes a file.
// Folder: appSettings "SqlServerSqlite.Folder", else "SqlServer" beside the program.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerSqlite
{
	public class SqlServerSqliteFactory : SqliteStandInFactory<SqlServerSqliteConnection>
	{
		public static readonly SqlServerSqliteFactory Instance = new SqlServerSqliteFactory();
	}

	public class SqlServerSqliteConnection : SqliteStandInConnection
	{
		private string ServerFolder
		{
			get
			{
				string root = ConfigurationManager.AppSettings["SqlServerSqlite.Folder"];
				if (string.IsNullOrEmpty(root))
				{
					root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer");
				}
				string server = Regex.Replace(Part("Data Source", "Server", "Address"), @"[\\/:*?""<>|]", "_");
				string path = Path.Combine(NativePath(root), server.Length == 0 ? "(local)" : server);
				Directory.CreateDirectory(path);
				return path;
			}
		}

		private string[] DatabaseNames
		{
			get
			{
				return new[] { "master" }.Concat(Directory.GetFiles(ServerFolder, "*.sqlite").Select(Path.GetFileNameWithoutExtension).Where(x => !x.Equals("master", StringComparison.OrdinalIgnoreCase)).OrderBy(x => x, StringComparer.OrdinalIgnoreCase)).ToArray();
			}
		}

		private string FileOf(string database)
		{
			string name = DatabaseNames.FirstOrDefault(x => x.Equals(database, StringComparison.OrdinalIgnoreCase)) ?? database;
			return Path.Combine(ServerFolder, name + ".sqlite");
		}

		protected override string FilePath
		{
			get
			{
				string catalog = Part("Initial Catalog", "Database");
				if (catalog.Length == 0 || catalog.Equals("sys.databases", StringComparison.OrdinalIgnoreCase))
				{
					catalog = "master";
				}
				string file = FileOf(catalog);
				if (catalog.Equals("master", StringComparison.OrdinalIgnoreCase) && !File.Exists(file))
				{
					File.WriteAllBytes(file, new byte[0]);
				}
				return file;
			}
		}

		protected override string TranslateStatement(string s)
		{
			Match match = Regex.Match(s, @"^CREATE\s+DATABASE\s+(\[[^\]]+\]|\w+)\s*$", RegexOptions.IgnoreCase);
			if (match.Success)
			{
				string name = Unquote(match.Groups[1].Value).Replace("]]", "]");
				if (DatabaseNames.Contains(name, StringComparer.OrdinalIgnoreCase))
				{
					throw new InvalidOperationException("Database '" + name + "' already exists. Choose a different database name.");
				}
				File.WriteAllBytes(FileOf(name), new byte[0]);
				return null;
			}
			s = base.TranslateStatement(s);
			if (s != null && Regex.IsMatch(s, @"\b(sys|master)\.", RegexOptions.IgnoreCase))
			{
				string[] names = DatabaseNames;
				Catalog("sys", "databases", "name TEXT COLLATE NOCASE, database_id INTEGER");
				Catalog("sys", "master_files", "database_id INTEGER, type INTEGER, name TEXT COLLATE NOCASE, size INTEGER");
				Catalog("master", "sysdatabases", "name TEXT COLLATE NOCASE, dbid INTEGER");
				for (int i = 0; i < names.Length; i++)
				{
					string file = FileOf(names[i]);
					Run("INSERT INTO sys.databases VALUES (@v0, @v1); INSERT INTO master.sysdatabases VALUES (@v0, @v1); INSERT INTO sys.master_files VALUES (@v1, 0, @v0, @v2), (@v1, 1, @v0 || '_log', @v3)", names[i], i + 1, Length(file) / 8192, Length(file + "-journal") / 8192);
				}
				int current = Array.FindIndex(names, x => x.Equals(Database, StringComparison.OrdinalIgnoreCase)) + 1;
				s = Regex.Replace(s, @"\bdb_id\s*\(\s*\)", current.ToString(), RegexOptions.IgnoreCase);
			}
			return s;
		}

		private static long Length(string file) => File.Exists(file) ? new FileInfo(file).Length : 0;
	}
}
