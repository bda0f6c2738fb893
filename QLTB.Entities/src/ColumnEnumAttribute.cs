using System;
using System.Data;

namespace QLTB.Entities
{
	/// <summary>
	/// Describes the table column behind a member of a XxxColumn enum.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ColumnEnumAttribute : Attribute
	{
		/// <summary>
		/// A column without a length.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDBNull)
			: this(name, systemType, dbType, isPrimaryKey, isIdentity, allowDBNull, -1)
		{
		}

		/// <summary>
		/// A column with a length (strings); -1 when it has none.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDBNull, int length)
		{
			Name = name;
			SystemType = systemType;
			DbType = dbType;
			IsPrimaryKey = isPrimaryKey;
			IsIdentity = isIdentity;
			AllowDBNull = allowDBNull;
			Length = length;
		}

		/// <summary>The column name in the table.</summary>
		public string Name { get; private set; }
		/// <summary>The CLR type of the property.</summary>
		public Type SystemType { get; private set; }
		/// <summary>The database type of the column.</summary>
		public DbType DbType { get; private set; }
		/// <summary>Whether the column is (part of) the primary key.</summary>
		public bool IsPrimaryKey { get; private set; }
		/// <summary>Whether the database assigns the value.</summary>
		public bool IsIdentity { get; private set; }
		/// <summary>Whether the column accepts NULL.</summary>
		public bool AllowDBNull { get; private set; }
		/// <summary>The maximum length, or -1.</summary>
		public int Length { get; private set; }
	}
}
