// Stand-in for SQL Server (see README): the seam between the TDS front end (Tds*.cs, Program.cs)
// and the T-SQL engine over SQLite (Engine*.cs). Nothing here talks to a real SQL Server.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
	/// <summary>The SQL Server types a column, a parameter or a value can have.</summary>
	public enum SqlType { Int, BigInt, SmallInt, TinyInt, Bit, DateTime, SmallDateTime, Date, NVarChar, VarChar, NChar, Char, NText, Text, Decimal, Money, Float, Real, UniqueIdentifier, VarBinary }

	/// <summary>A result column or a table column. MaxLength counts characters (bytes for VarBinary), -1 for max.</summary>
	public class ColumnInfo
	{
		public string Name;
		public SqlType Type;
		public int MaxLength;
		public byte Precision;
		public byte Scale;
		public bool Nullable = true;
		public bool IsIdentity;
	}

	/// <summary>A parameter of an RPC, or one that a procedure declares (for parameter discovery).</summary>
	public class Param
	{
		public string Name;          // with the leading @
		public SqlType Type;
		public int MaxLength;
		public byte Precision;
		public byte Scale;
		public bool IsOutput;
		public object Value;         // null or DBNull.Value for NULL
	}

	/// <summary>Values in Rows: int, long, short, byte, bool, DateTime, string, decimal, double, float, Guid, byte[], or DBNull.Value.</summary>
	public class ResultSet
	{
		public List<ColumnInfo> Columns = new List<ColumnInfo>();
		public List<object[]> Rows = new List<object[]>();
	}

	public enum StatementKind { Select, Insert, Update, Delete, Other }

	/// <summary>Rows affected by one statement (DONE with a count), sent only when NOCOUNT is off.</summary>
	public class RowCount
	{
		public int Count;
		public StatementKind Kind;
	}

	public class SqlError
	{
		public int Number = 50000;
		public string Message;
	}

	/// <summary>What one batch or RPC produced, in order: ResultSet, RowCount and SqlError items.</summary>
	public class ExecResult
	{
		public List<object> Items = new List<object>();
		public int ReturnStatus;                             // RPC only
		public List<Param> OutputParams = new List<Param>(); // RPC only: the OUTPUT parameters with their final values
	}

	/// <summary>One client connection's state: its SQLite connection, transaction, SET options.</summary>
	public interface ISession : IDisposable
	{
		/// <summary>A SQL batch (packet type 1), also FMTONLY metadata queries and sp_tablecollations_100.</summary>
		ExecResult ExecuteBatch(string sql);
		/// <summary>An RPC: sp_executesql (name "sp_executesql"), a procedure by name (with or without dbo./schema/[brackets]),
		/// or sys.sp_procedure_params_100_managed for parameter discovery.</summary>
		ExecResult ExecuteRpc(string procedureName, IList<Param> parameters);
		void BeginTransaction();
		void Commit();
		void Rollback();
		bool InTransaction { get; }
		/// <summary>A pooled connection's reset: roll back an open transaction, clear SET options.</summary>
		void Reset();
		/// <summary>Declared columns of a table, in table order (for SqlBulkCopy's metadata).</summary>
		List<ColumnInfo> GetTableColumns(string table);
		/// <summary>Inserts rows (values in the order of columns) as SqlBulkCopy sends them; returns the count.</summary>
		int BulkInsert(string table, IList<string> columns, IList<object[]> rows);
	}

	public interface IEngine
	{
		/// <summary>Opens a session; the engine was built on its data file, created from the schema script on first start.</summary>
		ISession OpenSession();
	}
}
