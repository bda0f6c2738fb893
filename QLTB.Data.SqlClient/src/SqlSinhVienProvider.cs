namespace QLTB.Data.SqlClient
{
	#region Using Directives
	using System;
	using System.Data.SqlClient;
	using System.ComponentModel;
	using QLTB.Entities;
	using QLTB.Data;
	using QLTB.Data.Bases;
	#endregion
	
		
	/// <summary>
	/// This class is the Sql implementation of the generated abstract class SqlSinhVienProviderBase.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlSinhVienProvider : SqlSinhVienProviderBase
	{
		/// <summary>
		/// Passes the connection string, stored-procedure flag and provider invariant name
		/// unchanged to the base class; this type adds no behaviour of its own.
		/// </summary>
		public SqlSinhVienProvider
		(
			string connectionString,
			bool useStoredProcedure,
			string providerInvariantName
		) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
