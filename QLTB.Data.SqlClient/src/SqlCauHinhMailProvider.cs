using System;
using System.Data.Common;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using QLTB.Entities;	
namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of ICauHinhMailProvider.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlCauHinhMailProvider : SqlCauHinhMailProviderBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlCauHinhMailProvider"/> instance.
		/// </summary>
		public SqlCauHinhMailProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
