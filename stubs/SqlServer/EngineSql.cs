// Stand-in for SQL Server (see README): the T-SQL engine's translator. Parses one T-SQL statement (or the
// part of it it is given) and writes the SQLite statement with SQL Server's meaning, typing every expression:
// column types come from the tables' declared types, variables are put in as literals of their current values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>A translated expression: SQLite text and its SQL Server type (null for an untyped NULL).</summary>
	sealed class X
	{
		public readonly string S;
		public readonly ColumnInfo T;
		public X(string s, ColumnInfo t) { S = s; T = t; }
	}

	/// <summary>A table or derived table in a FROM clause, under its alias.</summary>
	sealed class Src
	{
		public string Alias, Table;
		public List<ColumnInfo> Cols;
	}

	/// <summary>The sources a query's column names resolve against; Up is the outer query (correlated subqueries).</summary>
	sealed class Scope
	{
		public Scope Up;
		public List<Src> Srcs = new List<Src>();
		public List<ColumnInfo> Out; // the select list's columns, which ORDER BY may name
	}

	sealed class Tr
	{
		/// <summary>Keywords that begin a statement (they end the statement before them).</summary>
		public static readonly HashSet<string> Starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{ "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "IF", "ELSE", "WHILE", "BEGIN", "END", "EXEC", "EXECUTE",
		  "RETURN", "PRINT", "CREATE", "ALTER", "DROP", "COMMIT", "ROLLBACK", "USE", "GO" };
		static readonly HashSet<string> Reserved = new HashSet<string>(Starts.Concat(new[] { "FROM", "WHERE", "GROUP", "HAVING", "ORDER",
			"UNION", "EXCEPT", "INTERSECT", "OFFSET", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "JOIN", "ON", "OUTER", "WITH", "VALUES", "INTO" }),
			StringComparer.OrdinalIgnoreCase);
		/// <summary>The functions translated, with their least number of arguments.</summary>
		static readonly Dictionary<string, int> Functions = new Dictionary<string, int>
		{ ["COUNT"] = 1, ["SUM"] = 1, ["AVG"] = 1, ["MIN"] = 1, ["MAX"] = 1, ["ROW_NUMBER"] = 0, ["ISNULL"] = 2, ["COALESCE"] = 1,
		  ["LEN"] = 1, ["GETDATE"] = 0, ["SCOPE_IDENTITY"] = 0, ["UPPER"] = 1, ["LOWER"] = 1, ["LTRIM"] = 1, ["RTRIM"] = 1 };
		static readonly X Now = new X("strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')", Ty.Of(SqlType.DateTime));

		readonly Session S;
		readonly Frame F;
		readonly List<Tok> T;
		int p, end;

		public Tr(Session session, Frame frame, List<Tok> tokens, int from, int to)
		{
			S = session; F = frame; T = tokens; p = from; end = to;
		}

		// ---- tokens ----
		public Tok P => p < end ? T[p] : null;
		public Tok At(int k) => p + k < end ? T[p + k] : null;
		public bool AtEnd => p >= end;
		public Tok Next() => p < end ? T[p++] : throw SqlEx.Syntax(null);
		public bool Kw(string k) { if (P?.Is(k) != true) return false; p++; return true; }
		public bool Op(string o) { if (P?.Op(o) != true) return false; p++; return true; }
		public void Need(string s) { if (!(char.IsLetter(s[0]) ? Kw(s) : Op(s))) throw SqlEx.Syntax(P); }
		public void End() { if (p < end) throw SqlEx.Syntax(P); }
		string Name() { Tok t = Next(); return t.K == TK.Id || t.K == TK.QId ? t.S : throw SqlEx.Syntax(t); }
		bool IsName(Tok t) => t != null && (t.K == TK.QId || t.K == TK.Id && !Reserved.Contains(t.S));
		public ColumnInfo Type(int defaultLength) => Ty.Parse(T, ref p, defaultLength);
		static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
		string List(Func<string> item) { var l = new List<string>(); do l.Add(item()); while (Op(",")); return string.Join(", ", l); }

		/// <summary>A name of one or more parts ([QLTB].[dbo].[T], dbo.T, ..sp_x): the last part.</summary>
		public string Multi()
		{
			string n = null;
			do if (P?.K == TK.Id || P?.K == TK.QId) n = Next().S; while (Op("."));
			return n ?? throw SqlEx.Syntax(P);
		}

		// ---- SELECT ----

		/// <summary>A query (UNION of cores, ORDER BY, OFFSET/FETCH). cols: its columns; asg: the variables of
		/// SELECT @v = …, or null.</summary>
		public string Select(Scope up, out List<ColumnInfo> cols, out List<string> asg)
		{
			var sb = new StringBuilder();
			string limit = null;
			Scope first = null;
			cols = null; asg = null;
			while (true)
			{
				sb.Append(Core(up, out Scope sc, out var c, out var a, ref limit));
				if (first == null) { first = sc; cols = c; asg = a; }
				string op = Kw("UNION") ? (Kw("ALL") ? " UNION ALL " : " UNION ") : Kw("EXCEPT") ? " EXCEPT " : Kw("INTERSECT") ? " INTERSECT " : null;
				if (op == null) break;
				sb.Append(op);
			}
			if (Kw("ORDER"))
			{
				Need("BY");
				first.Out = cols;
				sb.Append(" ORDER BY ").Append(List(() => Expr(first).S + (Kw("DESC") ? " DESC" : Kw("ASC") ? "" : "")));
				first.Out = null;
			}
			// OFFSET is accepted here without ORDER BY, which SQL Server rejects.
			if (Kw("OFFSET"))
			{
				string offset = Expr(up).S, count = "-1";
				if (!Kw("ROWS")) Need("ROW");
				if (Kw("FETCH"))
				{
					if (!Kw("NEXT")) Need("FIRST");
					count = Expr(up).S;
					if (!Kw("ROWS")) Need("ROW");
					Need("ONLY");
				}
				limit = count + " OFFSET " + offset;
			}
			// The LIMIT goes after the whole query, so a TOP in any SELECT of a UNION limits the
			// combined rows, where SQL Server limits only that SELECT. TOP … PERCENT and WITH TIES
			// are not accepted.
			if (limit != null) sb.Append(" LIMIT ").Append(limit);
			return sb.ToString();
		}

		string Core(Scope up, out Scope sc, out List<ColumnInfo> cols, out List<string> asg, ref string limit)
		{
			Need("SELECT");
			string distinct = Kw("DISTINCT") ? "DISTINCT " : "";
			if (distinct == "") Kw("ALL");
			if (Kw("TOP"))
			{
				bool paren = Op("(");
				limit = (paren ? Expr(up) : Primary(up)).S;
				if (paren) Need(")");
			}
			// The select list names the FROM clause's tables, which come after it: read FROM first.
			int items = p, depth = 0;
			for (; p < end; p++)
			{
				Tok x = T[p];
				if (depth == 0 && (x.Op(")") || x.K == TK.Id && Reserved.Contains(x.S))) break;
				if (x.Op("(") || x.Is("CASE")) depth++;
				else if (x.Op(")") || x.Is("END")) depth--;
			}
			int fromAt = p;
			sc = new Scope { Up = up };
			string from = Kw("FROM") ? " FROM " + From(sc) : "";
			int rest = p, saved = end;
			p = items; end = fromAt;
			var sel = new List<string>();
			cols = new List<ColumnInfo>();
			asg = null;
			do
			{
				bool all = Op("*");
				Src star = !all && IsName(P) && At(1)?.Op(".") == true && At(2)?.Op("*") == true ? FindSrc(sc, Name()) : null;
				if (all || star != null)
				{
					if (star != null) p += 2;
					foreach (Src s in star != null ? new List<Src> { star } : sc.Srcs)
						foreach (ColumnInfo c in s.Cols) { sel.Add(Q(s.Alias) + "." + Q(c.Name)); cols.Add(c); }
					continue;
				}
				string alias = null;
				bool assign = P?.K == TK.Var && At(1)?.Op("=") == true;
				if (assign) (asg = asg ?? new List<string>()).Add(Next().S);
				else if ((P?.K == TK.Id || P?.K == TK.QId || P?.K == TK.Str) && At(1)?.Op("=") == true) alias = Next().S;
				if (assign || alias != null) p++;
				X x = Expr(sc);
				if (!assign && alias == null && (Kw("AS") || P?.K == TK.Str || IsName(P))) alias = Next().S;
				string name = alias ?? x.T?.Name ?? "";
				sel.Add(name == "" ? x.S : x.S + " AS " + Q(name));
				cols.Add(Ty.Named(x.T, name));
			} while (Op(","));
			End();
			if (sc.Srcs.Count == 0 && sel.Count == 0) throw SqlEx.Syntax(P);
			p = rest; end = saved;
			var sb = new StringBuilder("SELECT ").Append(distinct).Append(string.Join(", ", sel)).Append(from);
			if (Kw("WHERE")) sb.Append(" WHERE ").Append(Expr(sc).S);
			Scope scope = sc;
			if (Kw("GROUP")) { Need("BY"); sb.Append(" GROUP BY ").Append(List(() => Expr(scope).S)); }
			if (Kw("HAVING")) sb.Append(" HAVING ").Append(Expr(sc).S);
			return sb.ToString();
		}

		string From(Scope sc)
		{
			var sb = new StringBuilder(Source(sc));
			while (true)
			{
				if (Op(",")) { sb.Append(", ").Append(Source(sc)); continue; }
				string join = Kw("INNER") ? "INNER" : Kw("LEFT") ? "LEFT" : Kw("RIGHT") ? "RIGHT" : Kw("FULL") ? "FULL" : Kw("CROSS") ? "CROSS" : null;
				if (join != null && join != "INNER" && join != "CROSS") Kw("OUTER");
				if (!Kw("JOIN")) { if (join != null) throw SqlEx.Syntax(P); return sb.ToString(); }
				sb.Append(' ').Append(join ?? "INNER").Append(" JOIN ").Append(Source(sc));
				if (join != "CROSS") { Need("ON"); sb.Append(" ON ").Append(Expr(sc).S); }
			}
		}

		string Source(Scope sc)
		{
			var s = new Src();
			string sql;
			if (Op("("))
			{
				sql = "(" + Select(null, out s.Cols, out _) + ")";
				Need(")");
			}
			else
			{
				Table t = S.E.Table(Multi());
				s.Alias = s.Table = t.Name; s.Cols = t.Cols;
				sql = Q(t.Name);
			}
			if (Kw("AS") || IsName(P)) s.Alias = Name();
			if (s.Alias == null) throw SqlEx.Syntax(P);
			Hints();
			sc.Srcs.Add(s);
			return sql + " AS " + Q(s.Alias);
		}

		/// <summary>Table hints: WITH (NOLOCK, …).</summary>
		void Hints()
		{
			// Table hints are read and dropped, so NOLOCK, UPDLOCK, HOLDLOCK and the like change
			// nothing here.
			if (P?.Is("WITH") == true && At(1)?.Op("(") == true)
				for (p += 2; !Next().Op(")"); ) { }
		}

		static Src FindSrc(Scope sc, string name) =>
			sc.Srcs.Find(s => Eq(s.Alias, name) || Eq(s.Table, name)) ?? throw new SqlEx(4104, "The multi-part identifier \"" + name + "\" could not be bound.");

		static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

		X Column(Scope sc)
		{
			var parts = new List<string> { Name() };
			while (P?.Op(".") == true && (At(1)?.K == TK.Id || At(1)?.K == TK.QId)) { p++; parts.Add(Name()); }
			string col = parts[parts.Count - 1], qual = parts.Count > 1 ? parts[parts.Count - 2] : null;
			for (Scope s = sc; s != null; s = s.Up)
			{
				X found = null;
				foreach (Src src in s.Srcs)
				{
					if (qual != null && !Eq(src.Alias, qual) && !Eq(src.Table, qual)) continue;
					ColumnInfo c = src.Cols.Find(k => Eq(k.Name, col));
					if (c == null) continue;
					if (found != null) throw new SqlEx(209, "Ambiguous column name '" + col + "'.");
					found = new X(Q(src.Alias) + "." + Q(c.Name), c);
				}
				if (found != null) return found;
				ColumnInfo o = qual == null ? s.Out?.Find(k => Eq(k.Name, col)) : null;
				if (o != null) return new X(Q(o.Name), o);
			}
			throw new SqlEx(207, "Invalid column name '" + col + "'.");
		}

		// ---- expressions ----

		public X Expr(Scope sc)
		{
			X a = And(sc);
			while (Kw("OR")) a = Bool("(" + a.S + " OR " + And(sc).S + ")");
			return a;
		}

		X And(Scope sc)
		{
			X a = Not(sc);
			while (Kw("AND")) a = Bool("(" + a.S + " AND " + Not(sc).S + ")");
			return a;
		}

		X Not(Scope sc) => Kw("NOT") ? Bool("(NOT " + Not(sc).S + ")") : Pred(sc);

		static X Bool(string s) => new X(s, Ty.Of(SqlType.Bit));

		X Pred(Scope sc)
		{
			if (Kw("EXISTS"))
			{
				Need("(");
				string q = Select(sc, out _, out _);
				Need(")");
				return Bool("EXISTS (" + q + ")");
			}
			X a = Add(sc);
			if (P?.K == TK.Op && (P.S == "=" || P.S == "<>" || P.S == "!=" || P.S == "<" || P.S == ">" || P.S == "<=" || P.S == ">=" || P.S == "!<" || P.S == "!>"))
			{
				string op = Next().S;
				op = op == "!=" ? "<>" : op == "!<" ? ">=" : op == "!>" ? "<=" : op;
				X b = Add(sc);
				var (l, r) = Align(a, b);
				return Bool("(" + l + " " + op + " " + r + (Ty.Str(a.T) && Ty.Str(b.T) ? " COLLATE CI)" : ")"));
			}
			string not = Kw("NOT") ? "NOT " : "";
			if (Kw("LIKE")) return Bool("(" + not + "tlike(" + a.S + ", " + Add(sc).S + "))");
			if (Kw("IN"))
			{
				Need("(");
				string list = P?.Is("SELECT") == true ? Select(sc, out _, out _) : List(() => Align(a, Expr(sc)).Item2);
				Need(")");
				return Bool("(" + a.S + (Ty.Str(a.T) ? " COLLATE CI " : " ") + not + "IN (" + list + "))");
			}
			if (Kw("BETWEEN"))
			{
				X lo = Add(sc);
				Need("AND");
				X hi = Add(sc);
				return Bool("(" + a.S + " " + not + "BETWEEN " + Align(a, lo).Item2 + " AND " + Align(a, hi).Item2 + ")");
			}
			if (not != "") throw SqlEx.Syntax(P);
			if (Kw("IS"))
			{
				not = Kw("NOT") ? "NOT " : "";
				Need("NULL");
				return Bool("(" + a.S + " IS " + not + "NULL)");
			}
			return a;
		}

		/// <summary>Two compared values in one type, by SQL Server's precedence: a date, else a number, else text.</summary>
		static (string, string) Align(X a, X b)
		{
			if (a.T == null || b.T == null) return (a.S, b.S);
			if (Ty.Date(a.T) != Ty.Date(b.T)) return Ty.Date(a.T) ? (a.S, "dt(" + b.S + ")") : ("dt(" + a.S + ")", b.S);
			if (Ty.Num(a.T) && Ty.Str(b.T)) return (a.S, ToNum(b.S, a.T));
			if (Ty.Str(a.T) && Ty.Num(b.T)) return (ToNum(a.S, b.T), b.S);
			return (a.S, b.S);
		}

		/// <summary>
		/// Under SQLite's CAST, a text that is not a number becomes 0, where SQL Server fails with
		/// conversion error 245. Decimals are compared as REAL, so in floating point rather than
		/// exactly.
		/// </summary>
		static string ToNum(string s, ColumnInfo t) =>
			t.Type == SqlType.Bit ? "tobit(" + s + ")" : "CAST(" + s + (Ty.IntLike(t) ? " AS INTEGER)" : " AS REAL)");

		X Add(Scope sc)
		{
			X a = Mul(sc);
			while (P?.K == TK.Op && (P.S == "+" || P.S == "-" || P.S == "&" || P.S == "|" || P.S == "^"))
			{
				string op = Next().S;
				X b = Mul(sc);
				if (a.T == null || b.T == null) a = new X("NULL", a.T ?? b.T);
				else if (op == "+" && Ty.Str(a.T) && Ty.Str(b.T))
					a = new X("(" + a.S + " || " + b.S + ")", Ty.Of(Ty.Unicode(a.T) || Ty.Unicode(b.T) ? SqlType.NVarChar : SqlType.VarChar,
						a.T.MaxLength > 0 && b.T.MaxLength > 0 ? a.T.MaxLength + b.T.MaxLength : -1));
				else if ((op == "+" || op == "-") && (Ty.Date(a.T) || Ty.Date(b.T)))
					a = new X("dt(dnum(" + a.S + ") " + op + " dnum(" + b.S + "))", Ty.Of(SqlType.DateTime)); // days, as SQL Server's datetime arithmetic
				else a = new X("(" + a.S + " " + op + " " + b.S + ")", Ty.Wider(a.T, b.T));
			}
			return a;
		}

		X Mul(Scope sc)
		{
			X a = Unary(sc);
			while (P?.K == TK.Op && (P.S == "*" || P.S == "/" || P.S == "%"))
			{
				string op = Next().S;
				X b = Unary(sc);
				// Division or modulo by zero gives NULL under SQLite, where SQL Server raises
				// error 8134.
				a = new X("(" + a.S + " " + op + " " + b.S + ")", Ty.Wider(a.T, b.T));
			}
			return a;
		}

		X Unary(Scope sc)
		{
			if (Op("-")) { X x = Unary(sc); return new X("(-" + x.S + ")", x.T); }
			if (Op("+")) return Unary(sc);
			return Primary(sc);
		}

		X Primary(Scope sc)
		{
			Tok t = Next();
			switch (t.K)
			{
				case TK.Num:
					if (t.S.IndexOfAny(new[] { 'e', 'E' }) >= 0) return new X(t.S, Ty.Of(SqlType.Float));
					int dot = t.S.IndexOf('.');
					// The precision counts the decimal point too. For example, 12.34 is typed
					// decimal(5,2) here, where SQL Server types it decimal(4,2).
					if (dot >= 0) return new X(t.S, Ty.Of(SqlType.Decimal, 0, (byte)Math.Min(38, t.S.Length), (byte)(t.S.Length - dot - 1)));
					// An integer literal above the int range becomes bigint here, where SQL Server
					// types it as decimal.
					return new X(t.S, Ty.Of(long.TryParse(t.S, out long v) && v <= int.MaxValue ? SqlType.Int : SqlType.BigInt));
				case TK.Str:
					return new X("'" + t.S.Replace("'", "''") + "'", Ty.Of(t.N ? SqlType.NVarChar : SqlType.VarChar, Math.Max(1, t.S.Length)));
				case TK.Var:
					if (t.S.StartsWith("@@")) return Global(t.S);
					if (F == null || !F.Vars.TryGetValue(t.S, out Var var)) throw new SqlEx(137, "Must declare the scalar variable \"" + t.S + "\".");
					return new X(Ty.Lit(var.V), var.T);
				case TK.Op when t.S == "(":
					if (P?.Is("SELECT") == true)
					{
						string q = Select(sc, out var cols, out _);
						Need(")");
						return new X("(" + q + ")", Ty.Named(cols[0], null));
					}
					X x = Expr(sc);
					Need(")");
					return new X("(" + x.S + ")", x.T);
				case TK.Id:
					if (t.Is("NULL")) return new X("NULL", null);
					if (t.Is("CASE")) return Case(sc);
					if (t.Is("CURRENT_TIMESTAMP")) return Now;
					if (P?.Op("(") == true) return Call(t.S.ToUpperInvariant(), sc);
					p--;
					return Column(sc);
				case TK.QId:
					p--;
					return Column(sc);
			}
			throw SqlEx.Syntax(t);
		}

		X Global(string name)
		{
			switch (name.ToUpperInvariant())
			{
				case "@@TRANCOUNT": return new X(S.TranCount.ToString(), Ty.Of(SqlType.Int));
				case "@@ROWCOUNT": return new X(S.RowCount.ToString(), Ty.Of(SqlType.Int));
				case "@@IDENTITY": return new X(Ty.Lit(S.Identity), Ty.Of(SqlType.Decimal, 0, 38, 0));
				// @@ERROR is fixed at 0, where SQL Server gives the number of the error raised by
				// the previous statement.
				case "@@ERROR": return new X("0", Ty.Of(SqlType.Int));
			}
			throw new SqlEx(137, "Must declare the scalar variable \"" + name + "\".");
		}

		X Case(Scope sc)
		{
			var sb = new StringBuilder("CASE");
			X subject = P?.Is("WHEN") == true ? null : Expr(sc);
			if (subject != null) sb.Append(' ').Append(subject.S);
			ColumnInfo type = null;
			while (Kw("WHEN"))
			{
				X w = Expr(sc);
				Need("THEN");
				X then = Expr(sc);
				sb.Append(" WHEN ").Append(subject != null ? Align(subject, w).Item2 : w.S).Append(" THEN ").Append(then.S);
				type = Widest(type, then.T);
			}
			if (Kw("ELSE")) { X e = Expr(sc); sb.Append(" ELSE ").Append(e.S); type = Widest(type, e.T); }
			Need("END");
			return new X(sb.Append(" END").ToString(), type);
		}

		/// <summary>The type of CASE's results: the first branch's, with the longest text of all.</summary>
		static ColumnInfo Widest(ColumnInfo a, ColumnInfo b)
		{
			// The first typed branch decides the type here, where SQL Server takes the branch type
			// of highest precedence. For example, an int THEN and a decimal ELSE give decimal in
			// SQL Server but int here.
			if (a == null || b == null) return Ty.Plain(a ?? b);
			a = Ty.Plain(a);
			if (Ty.Str(a) && Ty.Str(b)) a.MaxLength = a.MaxLength < 0 || b.MaxLength < 0 ? -1 : Math.Max(a.MaxLength, b.MaxLength);
			return a;
		}

		X Call(string f, Scope sc)
		{
			Need("(");
			if (f == "CAST" || f == "CONVERT")
			{
				X v = null;
				if (f == "CAST") { v = Expr(sc); Need("AS"); }
				ColumnInfo t = Type(30);
				// CONVERT's style argument is read and ignored, so dates and numbers convert as
				// they would under CAST, where SQL Server formats them by the style.
				if (f == "CONVERT") { Need(","); v = Expr(sc); if (Op(",")) Expr(sc); }
				Need(")");
				return Cast(v, t);
			}
			if (f == "COUNT" && Op("*")) { Need(")"); return Over("COUNT(*)", Ty.Of(SqlType.Int), sc); }
			string distinct = Kw("DISTINCT") ? "DISTINCT " : "";
			var a = new List<X>();
			if (!Op(")")) { do a.Add(Expr(sc)); while (Op(",")); Need(")"); }
			// Built-in functions outside the Functions table give error 195 here, though SQL
			// Server has them. Examples are SUBSTRING, REPLACE, CHARINDEX, DATEADD and DATEDIFF.
			if (!Functions.TryGetValue(f, out int need)) throw new SqlEx(195, "'" + f.ToLowerInvariant() + "' is not a recognized built-in function name.");
			if (a.Count < need) throw new SqlEx(174, "The " + f.ToLowerInvariant() + " function requires " + need + " argument(s).");
			string args = string.Join(", ", a.Select(x => x.S));
			switch (f)
			{
				case "COUNT": return Over("COUNT(" + distinct + args + ")", Ty.Of(SqlType.Int), sc);
				case "SUM": case "AVG": return Over(f + "(" + distinct + args + ")", Ty.Wider(a[0].T, null), sc);
				case "MIN": case "MAX": return Over(f + "(" + args + ")", Ty.Plain(a[0].T), sc);
				case "ROW_NUMBER": return Over("ROW_NUMBER()", Ty.Of(SqlType.BigInt), sc);
				case "ISNULL": return new X("IFNULL(" + a[0].S + ", " + Align(a[0], a[1]).Item2 + ")", Ty.Plain(a[0].T ?? a[1].T));
				case "COALESCE": return new X("COALESCE(" + args + ")", a.Select(x => x.T).FirstOrDefault(t => t != null));
				case "LEN": return new X("length(rtrim(" + args + "))", Ty.Of(SqlType.Int));
				case "GETDATE": return Now;
				case "SCOPE_IDENTITY": return new X(Ty.Lit(F?.ScopeIdentity), Ty.Of(SqlType.Decimal, 0, 38, 0));
				default: return new X(f.ToLowerInvariant() + "(" + args + ")", a[0].T); // UPPER, LOWER, LTRIM, RTRIM
			}
		}

		/// <summary>An aggregate or ranking function with its optional OVER ([PARTITION BY …] [ORDER BY …]).</summary>
		X Over(string call, ColumnInfo type, Scope sc)
		{
			if (!Kw("OVER")) return new X(call, type);
			Need("(");
			var sb = new StringBuilder(call).Append(" OVER (");
			if (Kw("PARTITION")) { Need("BY"); sb.Append("PARTITION BY ").Append(List(() => Expr(sc).S)).Append(' '); }
			if (Kw("ORDER")) { Need("BY"); sb.Append("ORDER BY ").Append(List(() => Expr(sc).S + (Kw("DESC") ? " DESC" : Kw("ASC") ? "" : ""))); }
			Need(")");
			return new X(sb.Append(')').ToString(), type);
		}

		/// <summary>CAST/CONVERT to type t.</summary>
		static X Cast(X v, ColumnInfo t)
		{
			string s = v.S;
			if (Ty.Str(t))
			{
				if (!Ty.Str(v.T) && !Ty.Date(v.T)) s = "CAST(" + s + " AS TEXT)";
				if (t.MaxLength > 0) s = "substr(" + s + ", 1, " + t.MaxLength + ")";
			}
			else if (Ty.Date(t)) s = "dt(" + s + ")";
			else if (Ty.Num(t)) s = Ty.Date(v.T) ? ToNum("dnum(" + s + ")", t) : ToNum(s, t);
			return new X(s, t);
		}

		/// <summary>A value stored into a column of type c (a string or number into a datetime, 'true' into a bit).</summary>
		static string Assign(X x, ColumnInfo c) =>
			x.T == null ? x.S : Ty.Date(c) && !Ty.Date(x.T) ? "dt(" + x.S + ")" : c.Type == SqlType.Bit && Ty.Str(x.T) ? "tobit(" + x.S + ")" : x.S;

		// ---- INSERT, UPDATE, DELETE ----

		public string Insert(out Table table)
		{
			Need("INSERT");
			Kw("INTO");
			Table t = table = S.E.Table(Multi());
			List<ColumnInfo> cols = t.Cols.Where(c => !c.IsIdentity).ToList();
			if (P?.Op("(") == true && At(1)?.Is("SELECT") != true)
			{
				p++;
				cols = new List<ColumnInfo>();
				do cols.Add(t.Column(Multi())); while (Op(","));
				Need(")");
			}
			string head = "INSERT INTO " + Q(t.Name) + " (" + string.Join(", ", cols.Select(c => Q(c.Name))) + ") ";
			if (Kw("DEFAULT")) { Need("VALUES"); return "INSERT INTO " + Q(t.Name) + " DEFAULT VALUES"; }
			if (!Kw("VALUES"))
			{
				string q = Select(null, out var sc, out _);
				if (sc.Count != cols.Count) throw new SqlEx(121, "The select list for the INSERT statement contains a different number of items than the insert list.");
				return head + q;
			}
			return head + "VALUES " + List(() =>
			{
				Need("(");
				var vals = new List<string>();
				do
				{
					if (vals.Count >= cols.Count) throw new SqlEx(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause.");
					vals.Add(Assign(Expr(null), cols[vals.Count]));
				} while (Op(","));
				Need(")");
				if (vals.Count < cols.Count) throw new SqlEx(109, "There are more columns in the INSERT statement than values specified in the VALUES clause.");
				return "(" + string.Join(", ", vals) + ")";
			});
		}

		public string Update(out Table table)
		{
			Need("UPDATE");
			// The following forms fail here, though SQL Server runs them: UPDATE … FROM with
			// joins, an alias as the target, UPDATE TOP, and a second FROM in DELETE.
			Table t = table = S.E.Table(Multi());
			Hints();
			var sc = new Scope();
			sc.Srcs.Add(new Src { Alias = t.Name, Table = t.Name, Cols = t.Cols });
			Need("SET");
			string sets = List(() =>
			{
				ColumnInfo c = t.Column(Multi());
				Need("=");
				return Q(c.Name) + " = " + Assign(Expr(sc), c);
			});
			return "UPDATE " + Q(t.Name) + " SET " + sets + (Kw("WHERE") ? " WHERE " + Expr(sc).S : "");
		}

		public string Delete(out Table table)
		{
			Need("DELETE");
			Kw("FROM");
			Table t = table = S.E.Table(Multi());
			Hints();
			var sc = new Scope();
			sc.Srcs.Add(new Src { Alias = t.Name, Table = t.Name, Cols = t.Cols });
			return "DELETE FROM " + Q(t.Name) + (Kw("WHERE") ? " WHERE " + Expr(sc).S : "");
		}

		// ---- definitions ----

		/// <summary>CREATE TABLE: the table's declared columns and its SQLite definition (IDENTITY as INTEGER PRIMARY KEY
		/// AUTOINCREMENT, text columns in the CI collation, keys and foreign keys kept).</summary>
		public string CreateTable(out Table table)
		{
			Need("CREATE");
			Need("TABLE");
			var t = table = new Table { Name = Multi() };
			Need("(");
			var defs = new List<string>();
			var keys = new List<string>();
			List<string> pk = null;
			string identity = null;
			do
			{
				if (Kw("CONSTRAINT")) Name();
				if (Kw("PRIMARY"))
				{
					Need("KEY");
					pk = Names();
					SkipOptions();
				}
				else if (Kw("UNIQUE")) { keys.Add("UNIQUE (" + string.Join(", ", Names().Select(Q)) + ")"); SkipOptions(); }
				else if (Kw("FOREIGN")) { Need("KEY"); keys.Add("FOREIGN KEY (" + string.Join(", ", Names().Select(Q)) + ") " + References()); }
				else
				{
					var c = new ColumnInfo { Name = Name() };
					ColumnInfo type = Type(1);
					c.Type = type.Type; c.MaxLength = type.MaxLength; c.Precision = type.Precision; c.Scale = type.Scale;
					var def = new StringBuilder(Q(c.Name) + " " + Ty.Affinity(c));
					// Every text column gets the CI collation. A COLLATE clause or a CHECK on a
					// column ends in a syntax error here, though SQL Server accepts both.
					if (Ty.Str(c)) def.Append(" COLLATE CI");
					t.Cols.Add(c);
					while (P != null && !P.Op(",") && !P.Op(")"))
					{
						if (Kw("IDENTITY"))
						{
							c.IsIdentity = true; c.Nullable = false; identity = c.Name;
							// The increment is read and ignored, so values go up by one, where SQL
							// Server steps by the declared increment.
							if (Op("(")) { t.Seed = long.Parse(Next().S) - 1; Need(","); Next(); Need(")"); }
						}
						else if (Kw("NOT")) { Need("NULL"); c.Nullable = false; def.Append(" NOT NULL"); }
						else if (Kw("NULL")) { }
						else if (Kw("CONSTRAINT")) Name();
						else if (Kw("PRIMARY")) { Need("KEY"); Kw("CLUSTERED"); Kw("NONCLUSTERED"); pk = new List<string> { c.Name }; }
						else if (Kw("UNIQUE")) def.Append(" UNIQUE");
						else if (Kw("DEFAULT")) def.Append(" DEFAULT (" + Assign(Add(null), c) + ")");
						else if (Kw("REFERENCES")) { p--; def.Append(" " + References()); }
						else throw SqlEx.Syntax(P);
					}
					defs.Add(def.ToString());
				}
			} while (Op(","));
			Need(")");
			while (Kw("ON") || Kw("TEXTIMAGE_ON")) Name();
			if (pk != null) t.Key = pk;
			if (pk != null)
				foreach (ColumnInfo c in t.Cols.Where(c => pk.Any(n => Eq(n, c.Name)))) c.Nullable = false;
			if (identity != null)
			{
				if (pk?.Count != 1 || !Eq(pk[0], identity)) throw new SqlEx(50000, "Stand-in: an IDENTITY column must be the table's one-column PRIMARY KEY.");
				int i = t.Cols.FindIndex(c => c.IsIdentity);
				defs[i] = Q(t.Cols[i].Name) + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL";
			}
			else if (pk != null) keys.Insert(0, "PRIMARY KEY (" + string.Join(", ", pk.Select(Q)) + ")");
			return "CREATE TABLE " + Q(t.Name) + " (" + string.Join(", ", defs.Concat(keys)) + ")";
		}

		/// <summary>(a [ASC|DESC], b …)</summary>
		List<string> Names()
		{
			Kw("CLUSTERED"); Kw("NONCLUSTERED");
			var l = new List<string>();
			Need("(");
			do { l.Add(Name()); if (!Kw("ASC")) Kw("DESC"); } while (Op(","));
			Need(")");
			return l;
		}

		/// <summary>WITH (PAD_INDEX = OFF, …) and ON [PRIMARY] after a key.</summary>
		void SkipOptions()
		{
			if (Kw("WITH")) { Need("("); while (!Next().Op(")")) { } }
			if (Kw("ON")) Name();
		}

		string References()
		{
			Need("REFERENCES");
			var sb = new StringBuilder("REFERENCES " + Q(S.E.Table(Multi()).Name));
			if (P?.Op("(") == true) sb.Append(" (" + string.Join(", ", Names().Select(Q)) + ")");
			while (Kw("ON"))
			{
				sb.Append(Kw("DELETE") ? " ON DELETE " : Kw("UPDATE") ? " ON UPDATE " : throw SqlEx.Syntax(P));
				sb.Append(Kw("CASCADE") ? "CASCADE" : Kw("NO") && Kw("ACTION") ? "NO ACTION" : Kw("SET") && Kw("NULL") ? "SET NULL" : throw SqlEx.Syntax(P));
			}
			return sb.ToString();
		}

		/// <summary>CREATE PROCEDURE name @p type [= default] [OUTPUT], … AS body (the rest of the batch).</summary>
		public Proc CreateProc()
		{
			Next(); // CREATE or ALTER
			if (!Kw("PROCEDURE")) Need("PROC");
			var pr = new Proc { Name = Multi() };
			bool paren = Op("(");
			if (P?.K == TK.Var) pr.Params = ParamDefs();
			if (paren) Need(")");
			Need("AS");
			pr.Body = T.GetRange(p, end - p);
			p = end;
			return pr;
		}

		/// <summary>@a int, @b nvarchar(50) = N'x' OUTPUT, … (procedure parameters and sp_executesql's definitions).
		/// Value holds the default, or Proc.NoDefault.</summary>
		public List<Param> ParamDefs()
		{
			var l = new List<Param>();
			do
			{
				Tok v = Next();
				if (v.K != TK.Var) throw SqlEx.Syntax(v);
				Kw("AS");
				ColumnInfo t = Type(1);
				var prm = new Param { Name = v.S, Type = t.Type, MaxLength = t.MaxLength, Precision = t.Precision, Scale = t.Scale, Value = Proc.NoDefault };
				if (Op("="))
				{
					bool minus = Op("-");
					Tok d = Next();
					prm.Value = d.Is("NULL") ? DBNull.Value : d.K == TK.Str ? d.S : d.K == TK.Num ? (object)decimal.Parse((minus ? "-" : "") + d.S, System.Globalization.CultureInfo.InvariantCulture) : throw SqlEx.Syntax(d);
				}
				prm.IsOutput = Kw("OUTPUT") || Kw("OUT");
				l.Add(prm);
			} while (Op(","));
			return l;
		}
	}
}
