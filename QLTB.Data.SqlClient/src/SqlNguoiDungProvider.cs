using System;
using System.Data.Common;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using QLTB.Entities;
using QLTB.Data;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of INguoiDungProvider.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlNguoiDungProvider : SqlNguoiDungProviderBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlNguoiDungProvider"/> instance.
		/// </summary>
		public SqlNguoiDungProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
