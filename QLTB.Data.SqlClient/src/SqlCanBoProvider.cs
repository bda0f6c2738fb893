using System;
using System.Data.SqlClient; 
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;

using QLTB.Entities;


namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// Represents the SQL Server implementation of <see cref="CanBoProvider"/>.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlCanBoProvider : SqlCanBoProviderBase
	{
		#region Constructors

		///<summary>
		///	Initializes a new instance of the <see cref="SqlCanBoProvider"/> class.
		///</summary>
		/// <param name="connectionString">Specifies the database connection string.</param>
		/// <param name="useStoredProcedure">
		/// Specifies that stored procedures should be used.
		/// </param>
		/// <param name="providerInvariantName">
		/// Specifies the invariant name of the data provider.
		/// </param>
		public SqlCanBoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) {}

		#endregion
	}
}
