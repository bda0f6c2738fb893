// Stand-in for SQL Server (see README): the T-SQL engine over SQLite. Creates the data file from the schema
// script on first start; keeps each table's and procedure's T-SQL text in the file (table __meta), so a restart
// knows the declared column types and the procedures again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public class Engine : IEngine
	{
		internal readonly Dictionary<string, Table> Tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
		internal readonly Dictionary<string, Proc> Procs = new Dictionary<string, Proc>(StringComparer.OrdinalIgnoreCase);
		readonly string connectionString;

		public Engine(string dataFile, string schemaFile)
		{
			connectionString = new SqliteConnectionStringBuilder { DataSource = dataFile, Pooling = false, DefaultTimeout = 25 }.ToString();
			bool fresh = !File.Exists(dataFile);
			try
			{
				using (var s = new Session(this))
				{
					s.NonQuery("PRAGMA journal_mode=WAL");
					if (!fresh)
					{
						s.Load();
						return;
					}
					s.NonQuery("CREATE TABLE __meta (kind TEXT NOT NULL, name TEXT NOT NULL, body TEXT NOT NULL)");
					foreach (string batch in Regex.Split(File.ReadAllText(schemaFile), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
					{
						SqlError e = s.ExecuteBatch(batch).Items.OfType<SqlError>().FirstOrDefault();
						if (e != null) throw new InvalidDataException(schemaFile + ": " + e.Message + "\n" + batch.Trim());
					}
				}
			}
			catch when (fresh)
			{
				foreach (string f in new[] { dataFile, dataFile + "-wal", dataFile + "-shm" }) File.Delete(f);
				throw;
			}
		}

		public ISession OpenSession() => new Session(this);

		/// <summary>A connection with foreign keys enforced and the engine's functions and collation.</summary>
		internal SqliteConnection Open()
		{
			var c = new SqliteConnection(connectionString);
			c.Open();
			Ty.Register(c);
			using (SqliteCommand cmd = c.CreateCommand())
			{
				cmd.CommandText = "PRAGMA foreign_keys=ON; PRAGMA busy_timeout=10000";
				cmd.ExecuteNonQuery();
			}
			return c;
		}

		internal Table Table(string name) =>
			Tables.TryGetValue(name, out Table t) ? t : throw new SqlEx(208, "Invalid object name '" + name + "'.");

		/// <summary>The last part of a name such as [QLTB].[dbo].[T] or dbo.T.</summary>
		internal static string Last(string name)
		{
			name = name.Replace("[", "").Replace("]", "");
			return name.Substring(name.LastIndexOf('.') + 1);
		}
	}

	sealed class Table
	{
		public string Name;
		public List<ColumnInfo> Cols = new List<ColumnInfo>();
		public List<string> Key = new List<string>(); // primary key columns
		public long Seed; // IDENTITY(seed, 1): the value before the first
		public ColumnInfo Identity => Cols.Find(c => c.IsIdentity);
		public ColumnInfo Column(string name) =>
			Cols.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlEx(207, "Invalid column name '" + name + "'.");
	}

	sealed class Proc
	{
		public static readonly object NoDefault = new object();
		public string Name;
		public List<Param> Params = new List<Param>(); // Value: the default, or NoDefault
		public List<Tok> Body;
	}

	sealed class Var
	{
		public ColumnInfo T;
		public object V;
	}

	/// <summary>One batch, procedure call or sp_executesql: its variables and settings.</summary>
	sealed class Frame
	{
		public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
		public bool NoCount, Returned;
		public int Ret;
		public object ScopeIdentity;
	}

	/// <summary>An argument of a procedure call; Set receives an OUTPUT parameter's final value.</summary>
	sealed class Arg
	{
		public string Name;
		public object Value;
		public bool Out;
		public Action<object, ColumnInfo> Set;
	}
}
