using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

using QLTB.Entities;

namespace QLTB.Data
{
	/// <summary>
	/// Filter parameters for a provider's Find: a where-clause text and the parameters it names.
	/// </summary>
	public interface IFilterParameterCollection
	{
		/// <summary>The where-clause text and its parameters.</summary>
		SqlFilterParameterCollection GetParameters();
	}

	/// <summary>
	/// Sort columns for a provider's Find; ToString() gives the ORDER BY text.
	/// </summary>
	public interface ISortColumnCollection
	{
	}

	/// <summary>
	/// One parameter of a parameterized filter: its name in the where clause, the column's type
	/// and the value to compare with.
	/// </summary>
	public class SqlFilterParameter
	{
		private readonly string name;
		private readonly DbType dbType;
		private readonly Type systemType;
		private readonly object value;

		/// <summary>
		/// A parameter named @Param{index} for a value compared with the column (a XxxColumn member).
		/// </summary>
		public SqlFilterParameter(Enum column, object value, int index)
		{
			ColumnEnumAttribute attribute = EntityHelper.GetAttribute<ColumnEnumAttribute>(column);
			name = "@Param" + index.ToString(CultureInfo.InvariantCulture);
			dbType = attribute == null ? DbType.String : attribute.DbType;
			systemType = attribute == null ? typeof(string) : attribute.SystemType;
			this.value = value;
		}

		/// <summary>The parameter's name, e.g. @Param0.</summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>The column's database type.</summary>
		public DbType DbType
		{
			get { return dbType; }
		}

		/// <summary>
		/// The value converted to the column's type (a text "5" for an int column gives 5); DBNull
		/// for null.
		/// </summary>
		public object GetValue()
		{
			if (value == null)
				return DBNull.Value;
			return value is string && systemType != typeof(string) ? EntityUtil.ChangeType(value, systemType) : value;
		}
	}

	/// <summary>
	/// The parameters of a parameterized filter, with the where-clause text that names them.
	/// </summary>
	public class SqlFilterParameterCollection : List<SqlFilterParameter>, IFilterParameterCollection
	{
		private string filterExpression = String.Empty;

		/// <summary>The where-clause text (without WHERE); empty for all rows.</summary>
		public string FilterExpression
		{
			get { return filterExpression; }
			set { filterExpression = value ?? String.Empty; }
		}

		/// <summary>This collection.</summary>
		public SqlFilterParameterCollection GetParameters()
		{
			return this;
		}
	}

	/// <summary>
	/// Builds a where clause over the columns of a XxxColumn enum, the values written into the
	/// text (quoted and converted to the column's type). Terms are joined with AND, or with OR
	/// when built with useAnd false.
	/// </summary>
	public class SqlFilterBuilder<EntityColumn>
	{
		private readonly StringBuilder filter = new StringBuilder();
		private readonly bool ignoreCase;
		private readonly bool useAnd;
		private bool groupOpened;

		/// <summary>
		/// A builder that compares as the database does and joins terms with AND.
		/// </summary>
		public SqlFilterBuilder() : this(false, true) { }

		/// <summary>
		/// A builder that, with ignoreCase, compares text columns in upper case; terms joined with AND.
		/// </summary>
		public SqlFilterBuilder(bool ignoreCase) : this(ignoreCase, true) { }

		/// <summary>
		/// A builder that, with ignoreCase, compares text columns in upper case and joins terms with
		/// AND, or with OR when useAnd is false.
		/// </summary>
		public SqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
			this.ignoreCase = ignoreCase;
			this.useAnd = useAnd;
		}

		/// <summary>Adds column = value.</summary>
		public SqlFilterBuilder<EntityColumn> AppendEquals(EntityColumn column, string value)
		{
			return Append(Column(column) + " = " + Value(column, value));
		}

		/// <summary>Adds column LIKE pattern (the pattern's % and _ are wildcards).</summary>
		public SqlFilterBuilder<EntityColumn> AppendLike(EntityColumn column, string pattern)
		{
			return Append(Column(column) + " LIKE " + Value(column, pattern));
		}

		/// <summary>Adds column IN (values).</summary>
		public SqlFilterBuilder<EntityColumn> AppendIn(EntityColumn column, params string[] values)
		{
			List<string> items = new List<string>();
			foreach (string value in values)
				items.Add(Value(column, value));
			return Append(Column(column) + " IN (" + String.Join(", ", items.ToArray()) + ")");
		}

		/// <summary>Adds column BETWEEN from AND to.</summary>
		public SqlFilterBuilder<EntityColumn> AppendRange(EntityColumn column, string from, string to)
		{
			return Append(Column(column) + " BETWEEN " + Value(column, from) + " AND " + Value(column, to));
		}

		/// <summary>Adds column IS NULL.</summary>
		public SqlFilterBuilder<EntityColumn> AppendIsNull(EntityColumn column)
		{
			return Append(ColumnName(column) + " IS NULL");
		}

		/// <summary>Opens a parenthesis: the terms up to <see cref="EndGroup"/> form one term.</summary>
		public SqlFilterBuilder<EntityColumn> BeginGroup()
		{
			Junction();
			filter.Append("(");
			groupOpened = true;
			return this;
		}

		/// <summary>Closes the parenthesis opened by <see cref="BeginGroup"/>.</summary>
		public SqlFilterBuilder<EntityColumn> EndGroup()
		{
			filter.Append(")");
			return this;
		}

		/// <summary>The where clause (without WHERE); empty when nothing was added.</summary>
		public override string ToString()
		{
			return filter.ToString();
		}

		/// <summary>
		/// The text that stands for the value in the clause: here a literal of the column's type
		/// (text quoted with its quotes doubled, numbers and dates converted first, so no value
		/// can change the clause).
		/// </summary>
		protected virtual string Value(EntityColumn column, string value)
		{
			Type type = ColumnType(column);
			object converted = type == typeof(string) ? value : EntityUtil.ChangeType(value, type);
			string text;
			if (converted == null)
				text = "NULL";
			else if (converted is string)
				text = "N'" + ((string)converted).Replace("'", "''") + "'";
			else if (converted is DateTime)
				text = "'" + ((DateTime)converted).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
			else if (converted is bool)
				text = (bool)converted ? "1" : "0";
			else
				text = Convert.ToString(converted, CultureInfo.InvariantCulture);
			return IgnoresCase(column) ? "UPPER(" + text + ")" : text;
		}

		/// <summary>Whether the column is compared in upper case.</summary>
		protected bool IgnoresCase(EntityColumn column)
		{
			return ignoreCase && ColumnType(column) == typeof(string);
		}

		/// <summary>The column's CLR type (text when its enum member has no ColumnEnum attribute).</summary>
		protected static Type ColumnType(EntityColumn column)
		{
			ColumnEnumAttribute attribute = Attribute(column);
			return attribute == null ? typeof(string) : attribute.SystemType;
		}

		/// <summary>The column's name in brackets, e.g. [MaLopHP].</summary>
		internal static string ColumnName(EntityColumn column)
		{
			ColumnEnumAttribute attribute = Attribute(column);
			return "[" + (attribute == null ? column.ToString() : attribute.Name) + "]";
		}

		private static ColumnEnumAttribute Attribute(EntityColumn column)
		{
			Enum member = (object)column as Enum;
			return member == null ? null : EntityHelper.GetAttribute<ColumnEnumAttribute>(member);
		}

		private string Column(EntityColumn column)
		{
			return IgnoresCase(column) ? "UPPER(" + ColumnName(column) + ")" : ColumnName(column);
		}

		private SqlFilterBuilder<EntityColumn> Append(string term)
		{
			Junction();
			filter.Append(term);
			return this;
		}

		private void Junction()
		{
			if (filter.Length > 0 && !groupOpened)
				filter.Append(useAnd ? " AND " : " OR ");
			groupOpened = false;
		}
	}

	/// <summary>
	/// Builds a where clause whose values are parameters (@Param0, @Param1, …) rather than text;
	/// <see cref="GetParameters"/> hands the clause and its parameters to a provider's Find.
	/// </summary>
	public class ParameterizedSqlFilterBuilder<EntityColumn> : SqlFilterBuilder<EntityColumn>, IFilterParameterCollection
	{
		private readonly SqlFilterParameterCollection parameters = new SqlFilterParameterCollection();

		/// <summary>A builder joining terms with AND.</summary>
		public ParameterizedSqlFilterBuilder() : base() { }

		/// <summary>A builder that, with ignoreCase, compares text columns in upper case.</summary>
		public ParameterizedSqlFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>A builder joining terms with AND, or with OR when useAnd is false.</summary>
		public ParameterizedSqlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		/// <summary>The where clause and its parameters.</summary>
		public SqlFilterParameterCollection GetParameters()
		{
			parameters.FilterExpression = ToString();
			return parameters;
		}

		/// <summary>
		/// Adds a parameter holding the value and returns its name.
		/// </summary>
		protected override string Value(EntityColumn column, string value)
		{
			SqlFilterParameter parameter = new SqlFilterParameter((Enum)(object)column, value, parameters.Count);
			parameters.Add(parameter);
			return IgnoresCase(column) ? "UPPER(" + parameter.Name + ")" : parameter.Name;
		}
	}

	/// <summary>
	/// Builds an ORDER BY text over the columns of a XxxColumn enum.
	/// </summary>
	public class SqlSortBuilder<EntityColumn> : ISortColumnCollection
	{
		private readonly List<string> columns = new List<string>();

		/// <summary>Sorts by the column, ascending.</summary>
		public SqlSortBuilder<EntityColumn> AppendASC(EntityColumn column)
		{
			columns.Add(SqlFilterBuilder<EntityColumn>.ColumnName(column) + " ASC");
			return this;
		}

		/// <summary>Sorts by the column, descending.</summary>
		public SqlSortBuilder<EntityColumn> AppendDESC(EntityColumn column)
		{
			columns.Add(SqlFilterBuilder<EntityColumn>.ColumnName(column) + " DESC");
			return this;
		}

		/// <summary>The ORDER BY text (without ORDER BY), e.g. "[MaPhong] ASC, [ViTri] DESC".</summary>
		public override string ToString()
		{
			return String.Join(", ", columns.ToArray());
		}
	}
}
