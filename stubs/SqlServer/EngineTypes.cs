// Stand-in for SQL Server (see README): the T-SQL engine's types. How SQL Server types are named, stored in
// SQLite (datetime as sortable text 'yyyy-MM-dd HH:mm:ss.fff', bit as 0/1) and converted back to .NET values,
// and the SQLite functions and collation that give SQL Server's meaning (dates, LIKE, case-insensitive text).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	static class Ty
	{
		const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
		static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly ConcurrentDictionary<string, Regex> Likes = new ConcurrentDictionary<string, Regex>();

		public static ColumnInfo Of(SqlType t, int len = 0, byte precision = 0, byte scale = 0) =>
			new ColumnInfo { Type = t, MaxLength = len, Precision = precision, Scale = scale };

		/// <summary>A copy of a type under another name (a result column).</summary>
		public static ColumnInfo Named(ColumnInfo t, string name)
		{
			t = t ?? Of(SqlType.Int);
			return new ColumnInfo { Name = name, Type = t.Type, MaxLength = t.MaxLength, Precision = t.Precision, Scale = t.Scale, Nullable = t.Nullable, IsIdentity = t.IsIdentity };
		}

		/// <summary>The type alone (no name, identity or NOT NULL): an expression's type taken from a column.</summary>
		public static ColumnInfo Plain(ColumnInfo t) => t == null ? null : Of(t.Type, t.MaxLength, t.Precision, t.Scale);

		public static bool Str(ColumnInfo t) => t != null && t.Type >= SqlType.NVarChar && t.Type <= SqlType.Text;
		public static bool Unicode(ColumnInfo t) => t != null && (t.Type == SqlType.NVarChar || t.Type == SqlType.NChar || t.Type == SqlType.NText);
		public static bool Date(ColumnInfo t) => t != null && t.Type >= SqlType.DateTime && t.Type <= SqlType.Date;
		public static bool IntLike(ColumnInfo t) => t != null && t.Type <= SqlType.Bit;
		public static bool Num(ColumnInfo t) => IntLike(t) || t != null && t.Type >= SqlType.Decimal && t.Type <= SqlType.Real;

		/// <summary>The type of an arithmetic result: the operand of higher precedence.</summary>
		public static ColumnInfo Wider(ColumnInfo a, ColumnInfo b)
		{
			if (!Num(a)) return Num(b) ? b : a;
			if (!Num(b)) return a;
			int Rank(SqlType t) => Array.IndexOf(new[] { SqlType.Bit, SqlType.TinyInt, SqlType.SmallInt, SqlType.Int, SqlType.BigInt, SqlType.Decimal, SqlType.Money, SqlType.Real, SqlType.Float }, t);
			ColumnInfo w = Rank(a.Type) >= Rank(b.Type) ? a : b;
			return Of(w.Type == SqlType.Bit ? SqlType.Int : w.Type, 0, w.Precision, w.Scale);
		}

		/// <summary>Parses a type name at t[i] (int, nvarchar(50), [decimal](18, 2), varchar(max)…). A length left out is
		/// defaultLength (1 in declarations, 30 in CAST/CONVERT, as SQL Server has it).</summary>
		public static ColumnInfo Parse(IList<Tok> t, ref int i, int defaultLength)
		{
			if (i >= t.Count || t[i].K != TK.Id && t[i].K != TK.QId) throw SqlEx.Syntax(i < t.Count ? t[i] : null);
			string name = t[i++].S.ToLowerInvariant();
			var n = new List<int>();
			if (i < t.Count && t[i].Op("("))
			{
				for (i++; i < t.Count && !t[i].Op(")"); i++)
					if (t[i].Is("max")) n.Add(-1);
					else if (t[i].K == TK.Num) n.Add(int.Parse(t[i].S, Inv));
				i++;
			}
			SqlType type = name switch
			{
				"int" or "integer" => SqlType.Int, "bigint" => SqlType.BigInt, "smallint" => SqlType.SmallInt, "tinyint" => SqlType.TinyInt,
				"bit" => SqlType.Bit, "datetime" or "datetime2" => SqlType.DateTime, "smalldatetime" => SqlType.SmallDateTime, "date" => SqlType.Date,
				"nvarchar" or "sysname" => SqlType.NVarChar, "varchar" => SqlType.VarChar, "nchar" => SqlType.NChar, "char" => SqlType.Char,
				"ntext" or "xml" => SqlType.NText, "text" => SqlType.Text, "decimal" or "numeric" => SqlType.Decimal, "money" or "smallmoney" => SqlType.Money,
				"float" => SqlType.Float, "real" => SqlType.Real, "uniqueidentifier" => SqlType.UniqueIdentifier,
				"varbinary" or "binary" or "image" => SqlType.VarBinary,
				_ => throw new SqlEx(2715, "Column, parameter, or variable: Cannot find data type " + name + "."),
			};
			if (type == SqlType.Decimal) return Of(type, 0, (byte)(n.Count > 0 ? n[0] : 18), (byte)(n.Count > 1 ? n[1] : 0));
			if (type == SqlType.NVarChar || type == SqlType.VarChar || type == SqlType.NChar || type == SqlType.Char || type == SqlType.VarBinary)
				return Of(type, n.Count > 0 ? n[0] : name == "sysname" ? 128 : defaultLength);
			return Of(type, type == SqlType.NText || type == SqlType.Text ? -1 : 0);
		}

		/// <summary>SQLite column affinity for a declared type.</summary>
		public static string Affinity(ColumnInfo t) =>
			IntLike(t) ? "INTEGER" : Num(t) ? "REAL" : t.Type == SqlType.VarBinary ? "BLOB" : "TEXT";

		/// <summary>A value converted to the .NET type of t: what SQL Server does on assignment (cut: text cut to the
		/// declared length) and what the client reads.</summary>
		public static object Conv(object v, ColumnInfo t, bool cut = true)
		{
			if (v == null || v is DBNull) return DBNull.Value;
			if (t == null) return v;
			switch (t.Type)
			{
				case SqlType.Int: return checked((int)Long(v));
				case SqlType.BigInt: return Long(v);
				case SqlType.SmallInt: return checked((short)Long(v));
				case SqlType.TinyInt: return checked((byte)Long(v));
				case SqlType.Bit: return Bool(v);
				case SqlType.DateTime: case SqlType.SmallDateTime: return Date(v);
				case SqlType.Date: return Date(v).Date;
				case SqlType.Decimal: return Math.Round(Dec(v), t.Scale);
				case SqlType.Money: return Math.Round(Dec(v), 4);
				case SqlType.Float: return v is string s ? double.Parse(s, Inv) : Convert.ToDouble(v, Inv);
				case SqlType.Real: return v is string r ? float.Parse(r, Inv) : Convert.ToSingle(v, Inv);
				case SqlType.UniqueIdentifier: return v is Guid ? v : Guid.Parse(v.ToString());
				case SqlType.VarBinary: return v as byte[] ?? Encoding.Unicode.GetBytes(Text(v));
				default:
					string str = Text(v);
					return cut && t.MaxLength > 0 && str.Length > t.MaxLength ? str.Substring(0, t.MaxLength) : str;
			}
		}

		static long Long(object v) => v switch
		{
			bool b => b ? 1 : 0,
			string s => (long)decimal.Parse(s.Trim(), NumberStyles.Float, Inv),
			DateTime d => (long)Math.Round((d - Base1900).TotalDays),
			double or float or decimal => (long)Convert.ToDecimal(v, Inv),
			_ => Convert.ToInt64(v, Inv),
		};

		static decimal Dec(object v) => v switch
		{
			bool b => b ? 1 : 0,
			string s => decimal.Parse(s.Trim(), NumberStyles.Float, Inv),
			_ => Convert.ToDecimal(v, Inv),
		};

		static bool Bool(object v)
		{
			if (v is bool b) return b;
			if (v is string s)
			{
				s = s.Trim();
				if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
				if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
			}
			return Dec(v) != 0;
		}

		public static DateTime Date(object v)
		{
			if (v is DateTime d) return d;
			if (!(v is string s)) return Base1900.AddMilliseconds(Math.Round(Convert.ToDouble(v, Inv) * 86400000));
			s = s.Trim();
			if (DateTime.TryParseExact(s, new[] { DateFormat, "yyyyMMdd", "yyyyMMdd HH:mm:ss" }, Inv, DateTimeStyles.None, out d)
				|| DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
			throw new SqlEx(241, "Conversion failed when converting date and/or time from character string.");
		}

		static string Text(object v) => v switch
		{
			DateTime d => d.ToString(DateFormat, Inv),
			bool b => b ? "1" : "0",
			double x => x.ToString("R", Inv),
			byte[] bytes => "0x" + Convert.ToHexString(bytes),
			_ => Convert.ToString(v, Inv),
		};

		/// <summary>A .NET value in the form SQLite stores (datetime as text, bit as 0/1, decimal as REAL).</summary>
		public static object ToDb(object v) => v switch
		{
			null or DBNull => DBNull.Value,
			DateTime d => d.ToString(DateFormat, Inv),
			bool b => b ? 1L : 0L,
			int or short or byte or long => Convert.ToInt64(v),
			decimal or float => Convert.ToDouble(v),
			Guid g => g.ToString().ToUpperInvariant(),
			_ => v,
		};

		/// <summary>A stored value as an SQLite literal.</summary>
		public static string Lit(object v) => ToDb(v) switch
		{
			DBNull => "NULL",
			string s => "'" + s.Replace("'", "''") + "'",
			double d => d.ToString("R", Inv),
			byte[] b => "X'" + Convert.ToHexString(b) + "'",
			object o => Convert.ToString(o, Inv),
		};

		/// <summary>The functions the translated SQL calls, and the CI collation (case-insensitive, trailing spaces ignored).</summary>
		public static void Register(SqliteConnection c)
		{
			c.CreateCollation("CI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), Inv, CompareOptions.IgnoreCase));
			// dt: any value to a stored datetime (a number counts days from 1900-01-01); dnum: a datetime to that number
			c.CreateFunction("dt", (object v) => Null(v) ? null : (object)Date(v).ToString(DateFormat, Inv), true);
			c.CreateFunction("dnum", (object v) => Null(v) ? null : v is string ? (Date(v) - Base1900).TotalDays : (object)Convert.ToDouble(v, Inv), true);
			c.CreateFunction("tobit", (object v) => Null(v) ? null : (object)(Bool(v) ? 1L : 0L), true);
			c.CreateFunction("upper", (string s) => s?.ToUpperInvariant(), true);
			c.CreateFunction("lower", (string s) => s?.ToLowerInvariant(), true);
			c.CreateFunction("tlike", (object v, object p) => Null(v) || Null(p) ? null : (object)(Like(Text(p)).IsMatch(Text(v)) ? 1L : 0L), true);
		}

		static bool Null(object v) => v == null || v is DBNull;

		/// <summary>SQL Server's LIKE (case-insensitive; %, _, [set], [^set]) as a regular expression.</summary>
		static Regex Like(string pattern) => Likes.GetOrAdd(pattern, p =>
		{
			var sb = new StringBuilder("^");
			for (int i = 0; i < p.Length; i++)
			{
				char c = p[i];
				int close = c == '[' ? p.IndexOf(']', i + 2) : -1;
				if (c == '%') sb.Append(".*");
				else if (c == '_') sb.Append('.');
				else if (close > 0)
				{
					string set = p.Substring(i + 1, close - i - 1);
					sb.Append('[').Append(set.StartsWith("^") ? "^" + Regex.Escape(set.Substring(1)) : Regex.Escape(set)).Append(']');
					i = close;
				}
				else sb.Append(Regex.Escape(c.ToString()));
			}
			return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
		});
	}
}
