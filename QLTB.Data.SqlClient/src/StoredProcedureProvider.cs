using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using QLTB.Data;
using QLTB.Entities;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// Makes the providers' commands: the stored procedure of a name, or for a Find with filter
	/// parameters a SELECT of its own.
	/// </summary>
	public static class StoredProcedureProvider
	{
		/// <summary>
		/// A command running the stored procedure (e.g. "dbo.KieuSapXep_Insert"); its parameters are
		/// added by the caller. Only stored procedures are run: the project holds no SQL text for
		/// them.
		/// </summary>
		public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure)
		{
			if (!useStoredProcedure)
				throw new NotSupportedException("QLTB runs its data calls as stored procedures: set QLTB.Data.UseStoredProcedure to true.");
			return database.GetStoredProcCommand(commandName);
		}

		/// <summary>
		/// A command selecting the rows of the table of "dbo.Xxx_Find_Dynamic" that the filter's
		/// where clause selects (its parameters are added by the caller under the names the clause
		/// holds), in the order given (the key when none), from row start at most pageLength rows
		/// (all when pageLength is 0 or less); a second result set holds their total.
		/// </summary>
		public static DbCommand GetCommandWrapper(Database database, string commandName, Type columnEnum, SqlFilterParameterCollection filter, string orderBy, int start, int pageLength)
		{
			string table = commandName.Replace("dbo.", String.Empty).Replace("_Find_Dynamic", String.Empty);
			string where = filter.FilterExpression.Length > 0 ? " WHERE " + filter.FilterExpression : String.Empty;
			if (String.IsNullOrEmpty(orderBy))
			{
				List<string> keys = new List<string>();
				foreach (Enum column in Enum.GetValues(columnEnum))
				{
					ColumnEnumAttribute attribute = EntityHelper.GetAttribute<ColumnEnumAttribute>(column);
					if (attribute.IsPrimaryKey)
						keys.Add("[" + attribute.Name + "]");
				}
				orderBy = String.Join(", ", keys.ToArray());
			}
			string sql = "SELECT * FROM [dbo].[" + table + "]" + where + " ORDER BY " + orderBy
				+ (pageLength > 0 ? " OFFSET @PageLowerBound ROWS FETCH NEXT @PageSize ROWS ONLY" : String.Empty)
				+ "; SELECT COUNT(*) FROM [dbo].[" + table + "]" + where;
			DbCommand command = database.GetSqlStringCommand(sql);
			if (pageLength > 0)
			{
				database.AddInParameter(command, "@PageLowerBound", DbType.Int32, start);
				database.AddInParameter(command, "@PageSize", DbType.Int32, pageLength);
			}
			return command;
		}
	}
}
