// Stand-in for SQL Server (see README): reading a TDS request and writing the tokens of a TDS reply
// (little-endian numbers, UTF-16 strings).
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>Reads one reassembled TDS request message.</summary>
	sealed class TdsReader
	{
		readonly byte[] b;
		public int Pos;
		public TdsReader(byte[] b) { this.b = b; }
		public bool More => Pos < b.Length;
		public int Byte() => b[Pos++];
		public long UIntN(int n) { long v = 0; for (int i = 0; i < n; i++) v |= (long)b[Pos++] << 8 * i; return v; }
		public int UShort() => (int)UIntN(2);
		public int Int() => (int)UIntN(4);
		public long Long() => UIntN(8);
		public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
		public string Chars(int n) { string s = Encoding.Unicode.GetString(b, Pos, 2 * n); Pos += 2 * n; return s; }
		public string BVarChar() => Chars(Byte());
		public string Rest() => Chars((b.Length - Pos) / 2);
		/// <summary>ALL_HEADERS (transaction descriptor etc.): its first DWORD is its total length.</summary>
		public void SkipAllHeaders() => Pos += BitConverter.ToInt32(b, Pos);
		/// <summary>A PLP value: total length (all ones for NULL), then chunks up to a zero-length one.</summary>
		public byte[] Plp()
		{
			if (Long() == -1) return null;
			var ms = new MemoryStream();
			for (int n; (n = Int()) > 0; ) ms.Write(Bytes(n));
			return ms.ToArray();
		}
	}

	/// <summary>Builds the token stream of one reply (split into packets by TdsConnection.Send).</summary>
	sealed class TdsWriter
	{
		public readonly MemoryStream S = new MemoryStream();
		public void Byte(int v) => S.WriteByte((byte)v);
		public void UShort(int v) { Byte(v); Byte(v >> 8); }
		public void Int(int v) { UShort(v); UShort(v >> 16); }
		public void Long(long v) { Int((int)v); Int((int)(v >> 32)); }
		public void Bytes(byte[] b) => S.Write(b, 0, b.Length);
		public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		/// <summary>Room for a 2-byte token length, filled in by Patch.</summary>
		public int Mark() { UShort(0); return (int)S.Length; }
		public void Patch(int mark) { int n = (int)S.Length - mark; S.GetBuffer()[mark - 2] = (byte)n; S.GetBuffer()[mark - 1] = (byte)(n >> 8); }

		/// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
		public void Done(int token, int status, int command, long count) { Byte(token); UShort(status); UShort(command); Long(count); }

		public void EnvChange(int type, byte[] newValue, byte[] oldValue)
		{
			Byte(0xE3); int m = Mark(); Byte(type);
			Byte(newValue.Length); Bytes(newValue); Byte(oldValue.Length); Bytes(oldValue);
			Patch(m);
		}

		public void EnvChange(int type, string newValue, string oldValue)
		{
			Byte(0xE3); int m = Mark(); Byte(type); BVarChar(newValue); BVarChar(oldValue); Patch(m);
		}

		/// <summary>ERROR token, class 16 (the client raises SqlException).</summary>
		public void Error(int number, string message)
		{
			Byte(0xAA); int m = Mark(); Int(number); Byte(1); Byte(16);
			UShort(message.Length); Bytes(Encoding.Unicode.GetBytes(message));
			BVarChar("localhost"); BVarChar(""); Int(1);
			Patch(m);
		}
	}
}
