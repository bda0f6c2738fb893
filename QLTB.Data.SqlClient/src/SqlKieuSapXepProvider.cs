using System;
using System.Data.Common;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using QLTB.Data;
using QLTB.Entities;
	
namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of IKieuSapXepProvider.
	/// </summary>
	[DataObject,CLSCompliant(true)]
	public class SqlKieuSapXepProvider : SqlKieuSapXepProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlKieuSapXepProvider"/> instance.
		/// </summary>
		public SqlKieuSapXepProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
