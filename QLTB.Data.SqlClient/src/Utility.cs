using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using QLTB.Data;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// Runs the providers' commands: on a connection of the database's own, or inside the
	/// transaction of a transaction manager.
	/// </summary>
	public static class Utility
	{
		/// <summary>Runs the command on a connection of its own; returns the rows affected.</summary>
		public static int ExecuteNonQuery(Database database, DbCommand command)
		{
			return database.ExecuteNonQuery(command);
		}

		/// <summary>Runs the command inside the manager's transaction; returns the rows affected.</summary>
		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand command)
		{
			return transactionManager.Database.ExecuteNonQuery(command, transactionManager.TransactionObject);
		}

		/// <summary>Runs the command on a connection of its own, closed with the reader.</summary>
		public static IDataReader ExecuteReader(Database database, DbCommand command)
		{
			return database.ExecuteReader(command);
		}

		/// <summary>Runs the command inside the manager's transaction.</summary>
		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand command)
		{
			return transactionManager.Database.ExecuteReader(command, transactionManager.TransactionObject);
		}
	}

	/// <summary>
	/// Names shared by the providers' SQL.
	/// </summary>
	public static class SqlUtil
	{
		/// <summary>
		/// The page-index name a text GetPaged command holds; each call gives it a suffix of its own.
		/// </summary>
		public const string PAGE_INDEX = "#PageIndex";
	}
}
