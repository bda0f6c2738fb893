// Stand-in for SQL Server (see README): the T-SQL engine's tokenizer (identifiers, [quoted] names,
// @variables, numbers, 'strings' and N'strings', operators; comments are dropped).
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
	enum TK { Id, QId, Var, Num, Str, Op }

	sealed class Tok
	{
		public TK K;
		public string S;      // the name without brackets, the string without quotes, the operator
		public bool N;        // N'...'
		public int Pos, End;  // place in Src
		public string Src;
		public bool Is(string keyword) => K == TK.Id && string.Equals(S, keyword, StringComparison.OrdinalIgnoreCase);
		public bool Op(string op) => K == TK.Op && S == op;
		public override string ToString() => S;
	}

	static class Lexer
	{
		static readonly string[] Ops2 = { "<>", "!=", "<=", ">=", "!<", "!>" };

		public static List<Tok> Lex(string s)
		{
			var list = new List<Tok>();
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
				if (c == '/' && At(s, i + 1) == '*')
				{
					int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = j < 0 ? s.Length : j + 2;
					continue;
				}
				var t = new Tok { Pos = i, Src = s };
				if (c == '[' || c == '"') { t.K = TK.QId; t.S = Quoted(s, ref i, c == '[' ? ']' : '"'); }
				else if (c == '\'' || (c == 'N' || c == 'n') && At(s, i + 1) == '\'')
				{
					t.K = TK.Str; t.N = c != '\'';
					if (t.N) i++;
					t.S = Quoted(s, ref i, '\'');
				}
				else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
				{
					int j = i + 1;
					while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
					t.K = c == '@' ? TK.Var : TK.Id; t.S = s.Substring(i, j - i); i = j;
				}
				else if (char.IsDigit(c) || c == '.' && char.IsDigit(At(s, i + 1)))
				{
					// A binary constant such as 0x1F is read as the number 0 followed by the name
					// x1F here, unlike SQL Server, which reads it as one varbinary constant.
					int j = i;
					while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
					if (j < s.Length && (s[j] == 'e' || s[j] == 'E') && (char.IsDigit(At(s, j + 1)) || "+-".IndexOf(At(s, j + 1)) >= 0 && char.IsDigit(At(s, j + 2))))
						for (j += 2; j < s.Length && char.IsDigit(s[j]); ) j++;
					t.K = TK.Num; t.S = s.Substring(i, j - i); i = j;
				}
				else
				{
					t.K = TK.Op;
					t.S = i + 1 < s.Length && Array.IndexOf(Ops2, s.Substring(i, 2)) >= 0 ? s.Substring(i, 2) : c.ToString();
					i += t.S.Length;
				}
				t.End = i;
				list.Add(t);
			}
			return list;
		}

		static char At(string s, int i) => i < s.Length ? s[i] : '\0';

		/// <summary>Reads text between quotes (a doubled closing quote stands for itself).</summary>
		static string Quoted(string s, ref int i, char close)
		{
			var sb = new StringBuilder();
			for (i++; ; i++)
			{
				if (i >= s.Length) throw new SqlEx(105, "Unclosed quotation mark after the character string '" + sb + "'.");
				if (s[i] == close)
				{
					if (At(s, i + 1) != close) { i++; return sb.ToString(); }
					i++;
				}
				sb.Append(s[i]);
			}
		}
	}

	/// <summary>An error as SQL Server reports it (number and message); it ends the batch.</summary>
	sealed class SqlEx : Exception
	{
		public readonly int Number;
		public SqlEx(int number, string message) : base(message) { Number = number; }
		public static SqlEx Syntax(Tok t) => new SqlEx(102, "Incorrect syntax near '" + (t == null ? "end of statement" : t.S) + "'.");
	}
}
