// Stand-in for SQL Server (see README): TDS data types — the TYPE_INFO of a column, parameter or return
// value and the encoding of its values, read from requests and written in replies.
using System;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
	sealed class TdsType
	{
		/// <summary>The server's collation (LCID 0x409, sort id 52: code page 1252), sent at login and with every string.</summary>
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252);
		static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		public int Tds, Len;
		public byte Prec, Scale;
		public SqlType Type;

		/// <summary>Types with a 2-byte length (0xFFFF: PLP, i.e. (max)).</summary>
		bool Long => Tds == 0xE7 || Tds == 0xA7 || Tds == 0xEF || Tds == 0xAF || Tds == 0xA5 || Tds == 0xAD;
		bool Unicode => Tds == 0xE7 || Tds == 0xEF;
		/// <summary>Characters (bytes for binary), -1 for max, 0 for the fixed-size types.</summary>
		public int MaxLength => !Long ? 0 : Len == 0xFFFF ? -1 : Unicode ? Len / 2 : Len;

		/// <summary>The type sent for a result column or an output parameter: strings always as NVARCHAR.</summary>
		public static TdsType For(SqlType type, int maxLength, byte precision, byte scale)
		{
			var t = new TdsType { Type = type, Prec = precision == 0 ? (byte)18 : precision, Scale = scale };
			(t.Tds, t.Len) = type switch
			{
				SqlType.Int => (0x26, 4), SqlType.BigInt => (0x26, 8), SqlType.SmallInt => (0x26, 2), SqlType.TinyInt => (0x26, 1),
				SqlType.Bit => (0x68, 1), SqlType.DateTime => (0x6F, 8), SqlType.SmallDateTime => (0x6F, 4), SqlType.Date => (0x28, 3),
				SqlType.Money => (0x6E, 8), SqlType.Float => (0x6D, 8), SqlType.Real => (0x6D, 4), SqlType.UniqueIdentifier => (0x24, 16),
				SqlType.Decimal => (0x6A, t.Prec <= 9 ? 5 : t.Prec <= 19 ? 9 : t.Prec <= 28 ? 13 : 17),
				SqlType.VarBinary => (0xA5, maxLength > 0 && maxLength <= 8000 ? maxLength : 0xFFFF),
				_ => (0xE7, maxLength > 0 && maxLength <= 4000 ? 2 * maxLength : 0xFFFF),
			};
			return t;
		}

		/// <summary>Reads the TYPE_INFO of an RPC parameter or of a bulk-load column, as the client sends it.</summary>
		public static TdsType Read(TdsReader r)
		{
			var t = new TdsType { Tds = r.Byte() };
			switch (t.Tds)
			{
				case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Len = r.Byte(); break;
				case 0x6A: case 0x6C: t.Len = r.Byte(); t.Prec = (byte)r.Byte(); t.Scale = (byte)r.Byte(); break;
				case 0x28: break;
				case 0x2A: t.Scale = (byte)r.Byte(); break;
				case 0xE7: case 0xA7: case 0xEF: case 0xAF: t.Len = r.UShort(); r.Bytes(5); break;
				case 0xA5: case 0xAD: t.Len = r.UShort(); break;
				default: throw new NotSupportedException("TDS type 0x" + t.Tds.ToString("X2"));
			}
			t.Type = t.Tds switch
			{
				0x26 => t.Len == 1 ? SqlType.TinyInt : t.Len == 2 ? SqlType.SmallInt : t.Len == 8 ? SqlType.BigInt : SqlType.Int,
				0x68 => SqlType.Bit, 0x6D => t.Len == 4 ? SqlType.Real : SqlType.Float, 0x6E => SqlType.Money,
				0x6F => t.Len == 4 ? SqlType.SmallDateTime : SqlType.DateTime, 0x2A => SqlType.DateTime, 0x28 => SqlType.Date,
				0x24 => SqlType.UniqueIdentifier, 0x6A or 0x6C => SqlType.Decimal,
				0xE7 => SqlType.NVarChar, 0xA7 => SqlType.VarChar, 0xEF => SqlType.NChar, 0xAF => SqlType.Char,
				_ => SqlType.VarBinary,
			};
			return t;
		}

		/// <summary>Writes the TYPE_INFO of a type made by For.</summary>
		public void Write(TdsWriter w)
		{
			w.Byte(Tds);
			if (Tds == 0x28) return;
			if (Long) { w.UShort(Len); if (Tds == 0xE7) w.Bytes(Collation); return; }
			w.Byte(Len);
			if (Tds == 0x6A) { w.Byte(Prec); w.Byte(Scale); }
		}

		/// <summary>Reads one value; DBNull.Value for NULL.</summary>
		public object ReadValue(TdsReader r)
		{
			if (Long)
			{
				byte[] b = Len == 0xFFFF ? r.Plp() : r.UShort() is int n && n != 0xFFFF ? r.Bytes(n) : null;
				if (b == null) return DBNull.Value;
				return Unicode ? Encoding.Unicode.GetString(b) : Tds == 0xA7 || Tds == 0xAF ? Ansi.GetString(b) : b;
			}
			int len = r.Byte();
			if (len == 0) return DBNull.Value;
			switch (Tds)
			{
				case 0x26: long v = r.UIntN(len); return len == 1 ? (byte)v : len == 2 ? (short)v : len == 4 ? (int)v : (object)v;
				case 0x68: return r.Byte() != 0;
				case 0x6D: return len == 4 ? BitConverter.ToSingle(r.Bytes(4)) : (object)BitConverter.ToDouble(r.Bytes(8));
				case 0x6E: return (len == 4 ? r.Int() : (long)r.Int() << 32 | (uint)r.Int()) / 10000m;
				case 0x6F:
					if (len == 4) return Base1900.AddDays(r.UShort()).AddMinutes(r.UShort());
					return Base1900.AddDays(r.Int()).AddMilliseconds((int)((uint)r.Int() / 0.3 + 0.5));
				case 0x24: return new Guid(r.Bytes(16));
				case 0x28: return DateTime.MinValue.AddDays(r.UIntN(3));
				case 0x2A:
					long time = r.UIntN(len - 3);
					for (int i = Scale; i < 7; i++) time *= 10;
					return DateTime.MinValue.AddDays(r.UIntN(3)).AddTicks(time);
				default: // decimal/numeric: sign byte (1 = positive), then the magnitude
					bool negative = r.Byte() == 0;
					var m = new byte[16];
					Array.Copy(r.Bytes(len - 1), m, len - 1);
					return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), negative, Scale);
			}
		}

		/// <summary>Writes one value of a type made by For; null or DBNull.Value for NULL.</summary>
		public void WriteValue(TdsWriter w, object v)
		{
			if (v == null || v is DBNull)
			{
				if (!Long) w.Byte(0);
				else if (Len == 0xFFFF) w.Long(-1);
				else w.UShort(0xFFFF);
				return;
			}
			if (Long)
			{
				byte[] b = Tds == 0xA5 ? (byte[])v : Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, Inv));
				if (Len != 0xFFFF) { w.UShort(b.Length); w.Bytes(b); return; }
				w.Long(b.Length);
				if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); }
				w.Int(0);
				return;
			}
			w.Byte(Len);
			switch (Tds)
			{
				case 0x26: long n = Convert.ToInt64(v, Inv); for (int i = 0; i < Len; i++) w.Byte((int)(n >> 8 * i)); break;
				case 0x68: w.Byte(Convert.ToBoolean(v, Inv) ? 1 : 0); break;
				case 0x6D: w.Bytes(Len == 4 ? BitConverter.GetBytes(Convert.ToSingle(v, Inv)) : BitConverter.GetBytes(Convert.ToDouble(v, Inv))); break;
				case 0x6E: long money = (long)decimal.Round(Convert.ToDecimal(v, Inv) * 10000m); w.Int((int)(money >> 32)); w.Int((int)money); break;
				case 0x24: w.Bytes(v is Guid g ? g.ToByteArray() : Guid.Parse(v.ToString()).ToByteArray()); break;
				case 0x28: w.Bytes(BitConverter.GetBytes((Convert.ToDateTime(v, Inv).Date - DateTime.MinValue).Days)[..3]); break;
				case 0x6F:
					DateTime d = Convert.ToDateTime(v, Inv);
					int days = (d.Date - Base1900).Days;
					if (Len == 4) { w.UShort(days); w.UShort((int)d.TimeOfDay.TotalMinutes); break; }
					int ticks = (int)(d.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5); // 1/300 s
					if (ticks >= 300 * 86400) { days++; ticks = 0; }
					w.Int(days); w.Int(ticks);
					break;
				default: // decimal
					decimal x = Math.Round(Convert.ToDecimal(v, Inv), Scale);
					w.Byte(x < 0 ? 0 : 1);
					for (int i = 0; i < Scale; i++) x *= 10;
					byte[] mag = new BigInteger(Math.Abs(x)).ToByteArray();
					for (int i = 0; i < Len - 1; i++) w.Byte(i < mag.Length ? mag[i] : 0);
					break;
			}
		}
	}
}
