// Stand-in for SQL Server (see README): the TDS 7.4 front end of one client connection. Reads the requests
// of System.Data.SqlClient (prelogin, login, SQL batch, RPC, transaction manager, bulk load, attention),
// hands them to the connection's engine session and writes the replies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	sealed class TdsConnection
	{
		const int DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10;
		static readonly Regex InsertBulk = new Regex(@"^\s*insert\s+bulk\s+(?:\S*\.)?\[?([^\]\s(]+)", RegexOptions.IgnoreCase);
		static readonly byte[] None = new byte[0];

		readonly TcpClient client;
		readonly NetworkStream net;
		readonly IEngine engine;
		ISession session;
		int packetSize = 4096;
		long transactionId;
		string bulkTable; // set by "insert bulk [T] (...)", used by the BULK LOAD message that follows

		public TdsConnection(TcpClient client, IEngine engine)
		{
			this.client = client;
			this.engine = engine;
			client.NoDelay = true; // replies go out as several packets: no Nagle delay between them
			net = client.GetStream();
		}

		public void Run()
		{
			try
			{
				using (client)
				using (session = engine.OpenSession())
					while (true)
					{
						byte[] message = Receive(out int type, out bool reset);
						if (message == null) return;
						Send(type == 0x12 ? PreLogin() : Reply(type, new TdsReader(message), reset));
					}
			}
			catch (IOException) { }
			catch (Exception e) { Console.Error.WriteLine(e); }
		}

		/// <summary>One request message: packets reassembled up to the one with status bit 0x01 (end of message).</summary>
		byte[] Receive(out int type, out bool reset)
		{
			var header = new byte[8];
			var body = new MemoryStream();
			type = 0; reset = false;
			for (bool first = true; ; first = false)
			{
				if (net.ReadAtLeast(header, 8, false) < 8)
				{
					if (first) return null;
					throw new EndOfStreamException();
				}
				if (first) { type = header[0]; reset = (header[1] & 0x18) != 0; } // RESETCONNECTION / ...SKIPTRAN
				var data = new byte[(header[2] << 8 | header[3]) - 8];
				net.ReadExactly(data);
				body.Write(data);
				if ((header[1] & 1) != 0) return body.ToArray();
			}
		}

		/// <summary>Sends a reply as packets of type 4 no larger than the negotiated packet size.</summary>
		void Send(TdsWriter w)
		{
			byte[] data = w.S.GetBuffer();
			int length = (int)w.S.Length, room = packetSize - 8, id = 1;
			var packet = new byte[packetSize];
			for (int offset = 0; ; offset += room)
			{
				int n = Math.Min(room, length - offset);
				bool last = offset + n >= length;
				packet[0] = 4; packet[1] = (byte)(last ? 1 : 0); packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8);
				packet[6] = (byte)id++;
				Array.Copy(data, offset, packet, 8, n);
				net.Write(packet, 0, n + 8);
				if (last) return;
			}
		}

		/// <summary>PRELOGIN answer: VERSION, ENCRYPTION = NOT_SUP (so no TLS), INSTOPT, THREADID, MARS off.</summary>
		static TdsWriter PreLogin()
		{
			var w = new TdsWriter();
			byte[][] options = { new byte[] { 14, 0, 0x0C, 0x1C, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, None, new byte[] { 0 } };
			int offset = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++)
			{
				w.Byte(i); w.Byte(offset >> 8); w.Byte(offset); w.Byte(0); w.Byte(options[i].Length);
				offset += options[i].Length;
			}
			w.Byte(0xFF);
			foreach (byte[] o in options) w.Bytes(o);
			return w;
		}

		TdsWriter Reply(int type, TdsReader r, bool reset)
		{
			var w = new TdsWriter();
			if (reset) { session.Reset(); w.EnvChange(18, None, None); }
			if (type == 0x10) return Login(w, r);
			if (type == 6) { w.Done(0xFD, 0x20, 0, 0); return w; } // attention: DONE_ATTN
			bool wasInXact = session.InTransaction, error = false;
			int start = (int)w.S.Length, request = 0, bulkCount = -1;
			try
			{
				switch (type)
				{
					case 1: error = Batch(w, r); break;
					case 3: error = Rpc(w, r); break;
					case 7: bulkCount = BulkLoad(r); break;
					case 14:
						r.SkipAllHeaders();
						request = r.UShort();
						if (request == 5) session.BeginTransaction();
						else if (request == 7) session.Commit();
						else if (request == 8) session.Rollback();
						else throw new NotSupportedException("transaction manager request " + request);
						break;
					default: throw new NotSupportedException("TDS packet type " + type);
				}
			}
			catch (Exception e)
			{
				w.S.SetLength(start);
				w.Error(50000, e.Message);
				error = true;
			}
			// ENVCHANGE 8 begin (new descriptor), 9 commit, 10 rollback (old descriptor)
			if (session.InTransaction && !wasInXact) w.EnvChange(8, BitConverter.GetBytes(++transactionId), None);
			else if (wasInXact && !session.InTransaction) w.EnvChange(request == 7 ? 9 : 10, None, BitConverter.GetBytes(transactionId));
			w.Done(type == 3 ? 0xFE : 0xFD, (error ? DoneError : 0) | (bulkCount >= 0 ? DoneCount : 0) | XactStatus, 0, Math.Max(0, bulkCount));
			return w;
		}

		int XactStatus => session.InTransaction ? DoneInXact : 0;

		/// <summary>LOGIN7: credentials are not checked; answers database, collation (required by the client),
		/// LOGINACK (TDS 7.4) and the packet size the client asked for.</summary>
		TdsWriter Login(TdsWriter w, TdsReader r)
		{
			r.Pos = 8; packetSize = Math.Clamp(r.Int(), 512, 32767);
			r.Pos = 68; int offset = r.UShort(), length = r.UShort();
			r.Pos = offset; string database = length > 0 ? r.Chars(length) : "master";
			w.EnvChange(1, database, "master");
			w.EnvChange(7, TdsType.Collation, None);
			w.Byte(0xAD); int m = w.Mark();
			w.Byte(1); w.Bytes(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar("SQL Server stand-in"); w.Bytes(new byte[] { 14, 0, 0x0C, 0x1C });
			w.Patch(m);
			w.EnvChange(4, packetSize.ToString(), "4096");
			w.Done(0xFD, 0, 0, 0);
			return w;
		}

		/// <summary>SQL batch: ALL_HEADERS, then the UTF-16 text. "insert bulk" (SqlBulkCopy) stays here.</summary>
		bool Batch(TdsWriter w, TdsReader r)
		{
			r.SkipAllHeaders();
			string sql = r.Rest();
			Match bulk = InsertBulk.Match(sql);
			if (bulk.Success) { bulkTable = bulk.Groups[1].Value; return false; }
			return Items(w, session.ExecuteBatch(sql).Items, 0xFD);
		}

		/// <summary>RPC: sp_executesql (ProcID 10) or a procedure by name, then its parameters.</summary>
		bool Rpc(TdsWriter w, TdsReader r)
		{
			r.SkipAllHeaders();
			int n = r.UShort();
			string name = n != 0xFFFF ? r.Chars(n) : r.UShort() == 10 ? "sp_executesql" : throw new NotSupportedException("RPC by ProcID");
			r.UShort(); // option flags
			var parameters = new List<Param>();
			while (r.More)
			{
				var p = new Param { Name = r.BVarChar(), IsOutput = (r.Byte() & 1) != 0 };
				TdsType t = TdsType.Read(r);
				p.Type = t.Type; p.MaxLength = t.MaxLength; p.Precision = t.Prec; p.Scale = t.Scale;
				p.Value = t.ReadValue(r);
				parameters.Add(p);
			}
			ExecResult result = session.ExecuteRpc(name, parameters);
			bool error = Items(w, result.Items, 0xFF);
			w.Byte(0x79); w.Int(result.ReturnStatus);
			foreach (Param o in result.OutputParams)
			{
				TdsType t = TdsType.For(o.Type, o.MaxLength, o.Precision, o.Scale);
				w.Byte(0xAC);
				w.UShort(Math.Max(0, parameters.FindIndex(p => string.Equals(p.Name, o.Name, StringComparison.OrdinalIgnoreCase))));
				w.BVarChar(o.Name); w.Byte(1); w.Int(0); w.UShort(0x09);
				t.Write(w); t.WriteValue(w, o.Value);
			}
			return error;
		}

		/// <summary>BULK LOAD after "insert bulk": COLMETADATA, ROW tokens, DONE. Returns the rows inserted.</summary>
		int BulkLoad(TdsReader r)
		{
			string table = bulkTable ?? throw new InvalidOperationException("bulk load without insert bulk");
			bulkTable = null;
			var names = new List<string>();
			var types = new List<TdsType>();
			var rows = new List<object[]>();
			for (int token; r.More && (token = r.Byte()) != 0xFD; )
				if (token == 0x81)
					for (int i = r.UShort(); i > 0; i--)
					{
						r.Int(); r.UShort(); // user type, flags
						types.Add(TdsType.Read(r));
						names.Add(r.BVarChar());
					}
				else if (token == 0xD1) rows.Add(types.Select(t => t.ReadValue(r)).ToArray());
				else throw new NotSupportedException("bulk load token 0x" + token.ToString("X2"));
			return session.BulkInsert(table, names, rows);
		}

		/// <summary>Result sets (COLMETADATA, ROWs, DONE), row counts (DONE) and errors (ERROR, DONE); true if an error.</summary>
		bool Items(TdsWriter w, List<object> items, int doneToken)
		{
			bool error = false;
			foreach (object item in items)
				if (item is ResultSet rs)
				{
					TdsType[] types = rs.Columns.Select(c => TdsType.For(c.Type, c.MaxLength, c.Precision, c.Scale)).ToArray();
					w.Byte(0x81); w.UShort(types.Length);
					for (int i = 0; i < types.Length; i++)
					{
						ColumnInfo c = rs.Columns[i];
						// always flagged nullable: the client reads a NOT NULL column as the fixed-length type (INT4, not INTN)
						w.Int(0); w.UShort(0x09 | (c.IsIdentity ? 0x10 : 0));
						types[i].Write(w);
						w.BVarChar(c.Name ?? "");
					}
					foreach (object[] row in rs.Rows)
					{
						w.Byte(0xD1);
						for (int i = 0; i < types.Length; i++) types[i].WriteValue(w, row[i]);
					}
					w.Done(doneToken, DoneMore | DoneCount | XactStatus, 0xC1, rs.Rows.Count);
				}
				else if (item is RowCount rc)
					w.Done(doneToken, DoneMore | DoneCount | XactStatus, new[] { 0xC1, 0xC3, 0xC5, 0xC4, 0 }[(int)rc.Kind], rc.Count);
				else if (item is SqlError e)
				{
					w.Error(e.Number, e.Message);
					w.Done(doneToken, DoneMore | DoneError | XactStatus, 0, 0);
					error = true;
				}
			return error;
		}
	}
}
