// Stand-in for SQL Server (see README): one client session of the T-SQL engine. Its own SQLite connection and
// transaction; interprets batches, procedure bodies and sp_executesql statement by statement (DECLARE, SET, IF/ELSE,
// BEGIN…END, EXEC, RETURN, SELECT, INSERT, UPDATE, DELETE, CREATE TABLE/PROCEDURE, transactions) and answers the
// system procedures SqlClient calls (sp_procedure_params_100_managed, sp_tablecollations_100).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	sealed class Session : ISession
	{
		internal readonly Engine E;
		readonly SqliteConnection C;
		internal int TranCount;
		internal long RowCount;
		internal object Identity;
		bool noCount, fmtOnly;
		ExecResult res;
		StatementKind verb; // the statement running, for the wording of constraint errors

		public Session(Engine engine)
		{
			E = engine;
			C = engine.Open();
		}

		// ---- ISession ----

		public ExecResult ExecuteBatch(string sql) => Run(() =>
		{
			var f = new Frame { NoCount = noCount };
			try
			{
				List<Tok> t = Lexer.Lex(sql);
				Block(t, 0, t.Count, f);
			}
			finally { noCount = f.NoCount; }
		});

		public ExecResult ExecuteRpc(string procedureName, IList<Param> parameters) => Run(() =>
		{
			List<Arg> args = parameters.Select(p => new Arg
			{
				Name = string.IsNullOrEmpty(p.Name) ? null : p.Name, Value = p.Value, Out = p.IsOutput,
				Set = (v, t) => res.OutputParams.Add(new Param { Name = p.Name, Type = t.Type, MaxLength = t.MaxLength, Precision = t.Precision, Scale = t.Scale, IsOutput = true, Value = v }),
			}).ToList();
			res.ReturnStatus = Call(procedureName, args, new Frame { NoCount = noCount });
		});

		public void BeginTransaction()
		{
			if (TranCount == 0) NonQuery("BEGIN IMMEDIATE");
			TranCount++;
		}

		public void Commit()
		{
			if (TranCount == 0) throw new SqlEx(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			if (TranCount == 1) NonQuery("COMMIT");
			TranCount--;
		}

		public void Rollback()
		{
			if (TranCount == 0) throw new SqlEx(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			TranCount = 0;
			NonQuery("ROLLBACK");
		}

		public bool InTransaction => TranCount > 0;

		public void Reset()
		{
			if (TranCount > 0) Rollback();
			noCount = fmtOnly = false;
		}

		public void Dispose()
		{
			if (TranCount > 0) Rollback();
			C.Dispose();
		}

		public List<ColumnInfo> GetTableColumns(string table) => E.Table(Engine.Last(table)).Cols.Select(c => Ty.Named(c, c.Name)).ToList();

		public int BulkInsert(string table, IList<string> columns, IList<object[]> rows)
		{
			Table t = E.Table(Engine.Last(table));
			List<ColumnInfo> cols = columns.Select(t.Column).ToList();
			bool own = TranCount == 0;
			verb = StatementKind.Insert;
			if (own) NonQuery("BEGIN IMMEDIATE");
			try
			{
				using (SqliteCommand cmd = C.CreateCommand())
				{
					cmd.CommandText = "INSERT INTO \"" + t.Name + "\" (" + string.Join(", ", cols.Select(c => "\"" + c.Name + "\"")) + ") VALUES ("
						+ string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")";
					for (int i = 0; i < cols.Count; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, DBNull.Value));
					foreach (object[] row in rows)
					{
						for (int i = 0; i < cols.Count; i++) cmd.Parameters[i].Value = Ty.ToDb(Ty.Conv(row[i], cols[i]));
						cmd.ExecuteNonQuery();
					}
				}
				if (own) NonQuery("COMMIT");
				return rows.Count;
			}
			catch (Exception e)
			{
				if (own) NonQuery("ROLLBACK");
				throw new InvalidOperationException(e is SqliteException se ? Error(se).Message : e.Message);
			}
		}

		// ---- running ----

		ExecResult Run(Action a)
		{
			res = new ExecResult();
			// Any error ends the whole batch or call here, unlike SQL Server, where constraint
			// errors such as 2627, 547 and 515 end only their statement and the next statement
			// still runs.
			try { a(); }
			catch (SqlEx e) { res.Items.Add(new SqlError { Number = e.Number, Message = e.Message }); }
			catch (SqliteException e) { res.Items.Add(Error(e)); }
			catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
			{ res.Items.Add(new SqlError { Number = 245, Message = "Conversion failed: " + e.Message }); }
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				res.Items.Add(new SqlError { Message = e.Message });
			}
			return res;
		}

		/// <summary>SQLite's constraint errors in SQL Server's words.</summary>
		SqlError Error(SqliteException e)
		{
			string v = verb.ToString().ToUpperInvariant();
			Match m = Regex.Match(e.Message, @"(UNIQUE|NOT NULL) constraint failed: (\w+)\.(\w+)");
			// SQL Server's messages for 547 and 2627 also name the violated constraint, and the
			// 547 message names the database, table and column of the conflict; here they are left
			// out.
			if (e.Message.Contains("FOREIGN KEY constraint failed"))
				return new SqlError { Number = 547, Message = verb == StatementKind.Delete ? "The DELETE statement conflicted with the REFERENCE constraint. The statement has been terminated."
					: "The " + v + " statement conflicted with the FOREIGN KEY constraint. The statement has been terminated." };
			if (m.Success && m.Groups[1].Value == "UNIQUE")
				return new SqlError { Number = 2627, Message = "Violation of " + (E.Tables.TryGetValue(m.Groups[2].Value, out Table t) && t.Key.Contains(m.Groups[3].Value, StringComparer.OrdinalIgnoreCase) ? "PRIMARY" : "UNIQUE")
					+ " KEY constraint. Cannot insert duplicate key in object 'dbo." + m.Groups[2].Value + "'. The statement has been terminated." };
			// The database name in this message is fixed text, where SQL Server puts the current
			// database's name.
			if (m.Success)
				return new SqlError { Number = 515, Message = "Cannot insert the value NULL into column '" + m.Groups[3].Value + "', table 'QLTB.dbo." + m.Groups[2].Value + "'; column does not allow nulls. " + v + " fails. The statement has been terminated." };
			if (e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6) return new SqlError { Number = 1222, Message = "Lock request time out period exceeded." };
			return new SqlError { Message = e.Message };
		}

		internal int NonQuery(string sql)
		{
			using (SqliteCommand cmd = C.CreateCommand())
			{
				cmd.CommandText = sql;
				return cmd.ExecuteNonQuery();
			}
		}

		object Scalar(string sql)
		{
			using (SqliteCommand cmd = C.CreateCommand())
			{
				cmd.CommandText = sql;
				return cmd.ExecuteScalar();
			}
		}

		/// <summary>Rows of a query, each value converted to its column's type (raw if cols is null).</summary>
		List<object[]> Query(string sql, List<ColumnInfo> cols)
		{
			var rows = new List<object[]>();
			using (SqliteCommand cmd = C.CreateCommand())
			{
				cmd.CommandText = sql;
				using (SqliteDataReader r = cmd.ExecuteReader())
					while (r.Read())
					{
						var row = new object[r.FieldCount];
						for (int i = 0; i < row.Length; i++) row[i] = Ty.Conv(r.GetValue(i), cols?[i], false);
						rows.Add(row);
					}
			}
			return rows;
		}

		object Eval(X x) => Ty.Conv(Scalar("SELECT " + x.S), x.T, false);

		/// <summary>Reads the tables and procedures kept in the data file.</summary>
		internal void Load()
		{
			foreach (object[] r in Query("SELECT body FROM __meta ORDER BY rowid", null))
			{
				List<Tok> t = Lexer.Lex((string)r[0]);
				Define(t, 0, t.Count, false);
			}
		}

		// ---- statements ----

		void Block(List<Tok> t, int i, int e, Frame f)
		{
			while (i < e && !f.Returned)
			{
				if (t[i].Op(";")) { i++; continue; }
				int end = Extent(t, i, e);
				Stmt(t, i, end, f);
				i = end;
			}
		}

		static bool IsTran(List<Tok> t, int i, int e) => i < e && (t[i].Is("TRAN") || t[i].Is("TRANSACTION"));

		/// <summary>Where the statement at t[i] ends.</summary>
		static int Extent(List<Tok> t, int i, int e)
		{
			if (i >= e) throw SqlEx.Syntax(null);
			Tok k = t[i];
			if (k.Is("BEGIN") && !IsTran(t, i + 1, e))
			{
				int depth = 0, j = i;
				do
				{
					if (j >= e) throw SqlEx.Syntax(null);
					if (t[j].Is("BEGIN") && !IsTran(t, j + 1, e) || t[j].Is("CASE")) depth++;
					else if (t[j].Is("END")) depth--;
					j++;
				} while (depth > 0);
				return j;
			}
			if (k.Is("IF"))
			{
				int j = Extent(t, Scan(t, i + 1, e, null), e);
				return j < e && t[j].Is("ELSE") ? Extent(t, j + 1, e) : j;
			}
			if ((k.Is("CREATE") || k.Is("ALTER")) && i + 1 < e && (t[i + 1].Is("PROC") || t[i + 1].Is("PROCEDURE"))) return e;
			return Scan(t, i + 1, e, k);
		}

		/// <summary>Scans a simple statement (or an IF condition, first == null) to the next statement's keyword
		/// outside parentheses and CASE…END. INSERT … SELECT, UNION SELECT and UPDATE … SET stay in the statement.</summary>
		static int Scan(List<Tok> t, int i, int e, Tok first)
		{
			bool insert = first?.Is("INSERT") == true, update = first?.Is("UPDATE") == true, values = false, select = false;
			for (int depth = 0; i < e; i++)
			{
				Tok x = t[i];
				if (x.Op("(") || x.Is("CASE")) depth++;
				else if (depth > 0 && (x.Op(")") || x.Is("END"))) depth--;
				else if (depth == 0)
				{
					bool partOf = x.Is("SELECT") && (t[i - 1].Is("UNION") || t[i - 1].Is("ALL") || t[i - 1].Is("EXCEPT") || t[i - 1].Is("INTERSECT") || insert && !values && !select)
						|| x.Is("SET") && update;
					if (x.Op(";") || x.K == TK.Id && Tr.Starts.Contains(x.S) && !partOf) return i;
					values |= x.Is("VALUES");
					select |= x.Is("SELECT");
					update &= !x.Is("SET");
				}
			}
			return e;
		}

		void Stmt(List<Tok> t, int i, int e, Frame f)
		{
			Tok k = t[i];
			var tr = new Tr(this, f, t, i, e);
			switch (k.K == TK.Id ? k.S.ToUpperInvariant() : "")
			{
				case "BEGIN":
					if (IsTran(t, i + 1, e)) BeginTransaction();
					else Block(t, i + 1, e - 1, f);
					return;
				case "IF":
					int cond = Scan(t, i + 1, e, null), then = Extent(t, cond, e);
					if (Cond(t, i + 1, cond, f)) Stmt(t, cond, then, f);
					else if (then < e) Stmt(t, then + 1, e, f); // after ELSE
					return;
				case "DECLARE":
					tr.Next();
					do
					{
						Tok v = tr.Next();
						if (v.K != TK.Var) throw SqlEx.Syntax(v);
						tr.Kw("AS");
						ColumnInfo type = tr.Type(1);
						f.Vars[v.S] = new Var { T = type, V = Ty.Conv(tr.Op("=") ? Eval(tr.Expr(null)) : null, type) };
					} while (tr.Op(","));
					tr.End();
					return;
				case "SET":
					Set(tr, f);
					return;
				case "SELECT":
					Select(tr, f);
					return;
				case "INSERT": case "UPDATE": case "DELETE":
					Dml(tr, f, k);
					return;
				case "EXEC": case "EXECUTE":
					Exec(tr, f);
					return;
				case "RETURN":
					tr.Next();
					f.Ret = tr.AtEnd ? 0 : (int)Ty.Conv(Eval(tr.Expr(null)), Ty.Of(SqlType.Int));
					tr.End();
					f.Returned = true;
					return;
				case "COMMIT":
					Commit();
					return;
				// Any ROLLBACK undoes the whole transaction here, including ROLLBACK TRANSACTION
				// with a savepoint name, which in SQL Server undoes only the work since that
				// savepoint; SAVE TRANSACTION is not accepted at all.
				case "ROLLBACK":
					Rollback();
					return;
				case "CREATE": case "ALTER":
					Define(t, i, e, true);
					return;
				// PRINT sends nothing here, unlike SQL Server, which returns its text to the
				// client as an informational message.
				case "PRINT": case "USE":
					return;
			}
			// Statements such as WHILE, DROP, MERGE and BEGIN TRY…CATCH, which SQL Server runs,
			// end here with error 102.
			throw SqlEx.Syntax(k);
		}

		bool Cond(List<Tok> t, int i, int e, Frame f)
		{
			var tr = new Tr(this, f, t, i, e);
			X x = tr.Expr(null);
			tr.End();
			return Convert.ToInt64(Scalar("SELECT CASE WHEN " + x.S + " THEN 1 ELSE 0 END")) == 1;
		}

		void Set(Tr tr, Frame f)
		{
			tr.Next();
			Tok v = tr.Next();
			if (v.K == TK.Var)
			{
				if (!f.Vars.TryGetValue(v.S, out Var var)) throw new SqlEx(137, "Must declare the scalar variable \"" + v.S + "\".");
				tr.Need("=");
				var.V = Ty.Conv(Eval(tr.Expr(null)), var.T);
				tr.End();
				RowCount = 1;
			}
			else if (v.Is("NOCOUNT")) f.NoCount = On(tr);
			else if (v.Is("FMTONLY")) fmtOnly = On(tr);
			// other SET options (ANSI_NULLS, QUOTED_IDENTIFIER, IDENTITY_INSERT …) change nothing here
		}

		static bool On(Tr tr) => tr.Kw("ON") || (tr.Kw("OFF") ? false : throw SqlEx.Syntax(tr.P));

		void Select(Tr tr, Frame f)
		{
			string sql = tr.Select(null, out List<ColumnInfo> cols, out List<string> asg);
			tr.End();
			if (asg == null)
			{
				var rs = new ResultSet { Columns = cols };
				if (!fmtOnly) rs.Rows = Query(sql, cols);
				RowCount = rs.Rows.Count;
				res.Items.Add(rs);
				return;
			}
			if (asg.Count != cols.Count) throw new SqlEx(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
			var vars = asg.Select(n => f.Vars.TryGetValue(n, out Var v) ? v : throw new SqlEx(137, "Must declare the scalar variable \"" + n + "\".")).ToList();
			if (fmtOnly) return;
			List<object[]> rows = Query(sql, cols);
			if (rows.Count > 0)
				for (int i = 0; i < vars.Count; i++) vars[i].V = Ty.Conv(rows[rows.Count - 1][i], vars[i].T); // the last row's values, as SQL Server
			RowCount = rows.Count;
		}

		void Dml(Tr tr, Frame f, Tok k)
		{
			Table table;
			verb = k.Is("INSERT") ? StatementKind.Insert : k.Is("UPDATE") ? StatementKind.Update : StatementKind.Delete;
			string sql = verb == StatementKind.Insert ? tr.Insert(out table) : verb == StatementKind.Update ? tr.Update(out table) : tr.Delete(out table);
			tr.End();
			if (fmtOnly) return;
			int n = NonQuery(sql);
			RowCount = n;
			if (verb == StatementKind.Insert && n > 0 && table.Identity != null)
				f.ScopeIdentity = Identity = (decimal)(long)Scalar("SELECT last_insert_rowid()");
			if (!f.NoCount) res.Items.Add(new RowCount { Count = n, Kind = verb });
		}

		/// <summary>EXEC proc [@p =] value [OUTPUT], … | EXEC (@sql).</summary>
		void Exec(Tr tr, Frame f)
		{
			tr.Next();
			if (tr.Op("("))
			{
				X x = tr.Expr(null);
				tr.Need(")");
				tr.End();
				List<Tok> t = Lexer.Lex(Convert.ToString(Eval(x)));
				Block(t, 0, t.Count, new Frame { NoCount = f.NoCount });
				return;
			}
			Var status = null;
			if (tr.P?.K == TK.Var && tr.At(1)?.Op("=") == true)
			{
				string n = tr.Next().S;
				status = f.Vars.TryGetValue(n, out Var v) ? v : throw new SqlEx(137, "Must declare the scalar variable \"" + n + "\".");
				tr.Next();
			}
			string name = tr.Multi();
			var args = new List<Arg>();
			if (!tr.AtEnd)
				do
				{
					var a = new Arg();
					if (tr.P?.K == TK.Var && tr.At(1)?.Op("=") == true) { a.Name = tr.Next().S; tr.Next(); }
					Tok first = tr.P;
					a.Value = Eval(tr.Expr(null));
					a.Out = tr.Kw("OUTPUT") || tr.Kw("OUT");
					if (a.Out && first.K == TK.Var && f.Vars.TryGetValue(first.S, out Var target)) a.Set = (v, _) => target.V = Ty.Conv(v, target.T);
					args.Add(a);
				} while (tr.Op(","));
			tr.End();
			int rc = Call(name, args, f);
			if (status != null) status.V = Ty.Conv(rc, status.T);
		}

		static ColumnInfo TypeOf(Param p) => Ty.Of(p.Type, p.MaxLength, p.Precision, p.Scale);

		static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

		/// <summary>A procedure call (RPC or EXEC): sp_executesql, the system procedures, or a procedure of the schema.</summary>
		int Call(string name, List<Arg> args, Frame caller)
		{
			name = Engine.Last(name);
			switch (name.ToLowerInvariant())
			{
				case "sp_executesql": return ExecSql(args, caller);
				case "sp_procedure_params_100_managed": ProcParams(args); return 0;
				case "sp_tablecollations_100": TableCollations(args); return 0;
			}
			if (!E.Procs.TryGetValue(name, out Proc pr)) throw new SqlEx(2812, "Could not find stored procedure '" + name + "'.");
			// Positional values beyond the procedure's parameters are ignored here, where SQL
			// Server raises error 8144 for too many arguments.
			Arg unknown = args.Find(a => a.Name != null && !pr.Params.Exists(d => Eq(d.Name, a.Name)));
			if (unknown != null) throw new SqlEx(8145, unknown.Name + " is not a parameter for procedure " + pr.Name + ".");
			var f = new Frame { NoCount = caller.NoCount };
			var given = new Arg[pr.Params.Count];
			for (int i = 0; i < pr.Params.Count; i++)
			{
				Param d = pr.Params[i];
				Arg a = given[i] = args.Find(x => Eq(x.Name, d.Name)) ?? (i < args.Count && args[i].Name == null ? args[i] : null);
				object v = a != null ? a.Value : d.Value != Proc.NoDefault ? d.Value
					: throw new SqlEx(201, "Procedure or function '" + pr.Name + "' expects parameter '" + d.Name + "', which was not supplied.");
				f.Vars[d.Name] = new Var { T = TypeOf(d), V = Ty.Conv(v, TypeOf(d)) };
			}
			Block(pr.Body, 0, pr.Body.Count, f);
			foreach (Arg a in args)
			{
				int i = Array.IndexOf(given, a);
				// An OUTPUT argument whose parameter is not declared OUTPUT silently receives
				// nothing here, where SQL Server raises error 8162.
				if (a.Out && a.Set != null && i >= 0 && pr.Params[i].IsOutput) a.Set(f.Vars[pr.Params[i].Name].V, TypeOf(pr.Params[i]));
			}
			return f.Ret;
		}

		/// <summary>sp_executesql @statement [, @params, values…]: the statement in its own scope with the declared parameters.</summary>
		int ExecSql(List<Arg> args, Frame caller)
		{
			if (args.Count == 0 || !(args[0].Value is string sql)) throw new SqlEx(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
			var defs = new List<Param>();
			if (args.Count > 1 && args[1].Value is string d && d.Trim() != "")
			{
				List<Tok> dt = Lexer.Lex(d);
				var tr = new Tr(this, null, dt, 0, dt.Count);
				defs = tr.ParamDefs();
				tr.End();
			}
			List<Arg> values = args.Skip(2).ToList();
			var f = new Frame { NoCount = caller.NoCount };
			for (int i = 0; i < defs.Count; i++)
			{
				Arg a = values.Find(x => Eq(x.Name, defs[i].Name)) ?? (i < values.Count && values[i].Name == null ? values[i] : null)
					?? throw new SqlEx(8178, "The parameterized query '(" + args[1].Value + ")" + sql + "' expects the parameter '" + defs[i].Name + "', which was not supplied.");
				f.Vars[defs[i].Name] = new Var { T = TypeOf(defs[i]), V = Ty.Conv(a.Value, TypeOf(defs[i])) };
			}
			List<Tok> t = Lexer.Lex(sql);
			Block(t, 0, t.Count, f);
			foreach (Arg a in values)
				if (a.Out && a.Set != null && a.Name != null && f.Vars.TryGetValue(a.Name, out Var v)) a.Set(v.V, v.T);
			return 0;
		}

		/// <summary>The rowset SqlCommandBuilder.DeriveParameters reads: @RETURN_VALUE, then each parameter.</summary>
		void ProcParams(List<Arg> args)
		{
			string name = Convert.ToString((args.Find(a => Eq(a.Name, "@procedure_name")) ?? args[0]).Value);
			var rs = new ResultSet();
			string[] names = { "PARAMETER_NAME", "PARAMETER_TYPE", "MANAGED_DATA_TYPE", "CHARACTER_MAXIMUM_LENGTH", "NUMERIC_PRECISION", "NUMERIC_SCALE",
				"TYPE_CATALOG_NAME", "TYPE_SCHEMA_NAME", "TYPE_NAME", "XML_CATALOGNAME", "XML_SCHEMANAME", "XML_SCHEMACOLLECTIONNAME", "SS_DATETIME_PRECISION" };
			foreach (string n in names)
				rs.Columns.Add(n.EndsWith("NAME") ? new ColumnInfo { Name = n, Type = SqlType.NVarChar, MaxLength = 128 }
					: new ColumnInfo { Name = n, Type = n == "CHARACTER_MAXIMUM_LENGTH" ? SqlType.Int : SqlType.SmallInt });
			object[] Row(string n, short direction, ColumnInfo t)
			{
				bool sized = Ty.Str(t) || t.Type == SqlType.VarBinary, dec = t.Type == SqlType.Decimal;
				return new object[] { n, direction, (short)(int)Enum.Parse<System.Data.SqlDbType>(t.Type.ToString()), sized ? t.MaxLength : DBNull.Value,
					dec ? (short)t.Precision : DBNull.Value, dec ? (short)t.Scale : DBNull.Value, DBNull.Value, DBNull.Value, t.Type.ToString().ToLowerInvariant(),
					DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value };
			}
			if (E.Procs.TryGetValue(Engine.Last(name), out Proc pr))
			{
				rs.Rows.Add(Row("@RETURN_VALUE", 4, Ty.Of(SqlType.Int)));
				foreach (Param d in pr.Params) rs.Rows.Add(Row(d.Name, (short)(d.IsOutput ? 2 : 1), TypeOf(d)));
			}
			res.Items.Add(rs);
		}

		/// <summary>sp_tablecollations_100 N'[schema].[table]' (SqlBulkCopy): one row per column, in column order.</summary>
		void TableCollations(List<Arg> args)
		{
			Table t = E.Table(Engine.Last(Convert.ToString(args[0].Value)));
			var rs = new ResultSet();
			rs.Columns.Add(new ColumnInfo { Name = "colid", Type = SqlType.Int });
			rs.Columns.Add(new ColumnInfo { Name = "name", Type = SqlType.NVarChar, MaxLength = 128 });
			rs.Columns.Add(new ColumnInfo { Name = "tds_collation_100", Type = SqlType.VarBinary, MaxLength = 5 });
			rs.Columns.Add(new ColumnInfo { Name = "collation_name", Type = SqlType.NVarChar, MaxLength = 128 });
			for (int i = 0; i < t.Cols.Count; i++)
			{
				bool text = Ty.Str(t.Cols[i]);
				// Every text column reports the same fixed collation here, where SQL Server
				// reports each column's own collation.
				rs.Rows.Add(new object[] { i + 1, t.Cols[i].Name, text ? new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 } : DBNull.Value,
					text ? "SQL_Latin1_General_CP1_CI_AS" : DBNull.Value });
			}
			res.Items.Add(rs);
		}

		/// <summary>CREATE TABLE / CREATE PROCEDURE: defines it in the engine; when run (not loaded), creates it and keeps its text.</summary>
		void Define(List<Tok> t, int i, int e, bool run)
		{
			var tr = new Tr(this, null, t, i, e);
			string text = t[i].Src.Substring(t[i].Pos, t[e - 1].End - t[i].Pos);
			if (i + 1 < e && t[i].Is("CREATE") && t[i + 1].Is("TABLE"))
			{
				string ddl = tr.CreateTable(out Table table);
				tr.End();
				if (run)
				{
					// A table that already exists makes SQLite's CREATE TABLE fail with its own
					// message and no error number, where SQL Server raises error 2714.
					NonQuery(ddl);
					if (table.Seed != 0) NonQuery("INSERT INTO sqlite_sequence (name, seq) VALUES (" + Ty.Lit(table.Name) + ", " + table.Seed + ")");
					NonQuery("INSERT INTO __meta (kind, name, body) VALUES ('T', " + Ty.Lit(table.Name) + ", " + Ty.Lit(text) + ")");
				}
				lock (E) E.Tables[table.Name] = table;
				return;
			}
			if (i + 1 >= e || !t[i + 1].Is("PROC") && !t[i + 1].Is("PROCEDURE")) throw SqlEx.Syntax(t[i + 1 < e ? i + 1 : i]);
			Proc pr = tr.CreateProc();
			if (run)
			{
				// CREATE PROCEDURE on an existing name replaces the procedure, and ALTER PROCEDURE
				// on a missing one creates it. SQL Server raises an error in both cases.
				NonQuery("DELETE FROM __meta WHERE kind = 'P' AND name = " + Ty.Lit(pr.Name));
				NonQuery("INSERT INTO __meta (kind, name, body) VALUES ('P', " + Ty.Lit(pr.Name) + ", " + Ty.Lit(text) + ")");
			}
			lock (E) E.Procs[pr.Name] = pr;
		}
	}
}
