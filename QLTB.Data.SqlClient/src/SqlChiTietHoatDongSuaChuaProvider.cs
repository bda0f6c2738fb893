#region Using Directives
using System;
using System.Data.Common;
using System.Data.SqlClient;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
#endregion

namespace QLTB.Data.SqlClient
{	
	/// <summary>
	/// SqlClient implementation of a <see cref="QLTB.Data.ChiTietHoatDongSuaChuaProviderBase"/> data access component.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlChiTietHoatDongSuaChuaProvider : SqlChiTietHoatDongSuaChuaProviderBase
	{				
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlChiTietHoatDongSuaChuaProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlChiTietHoatDongSuaChuaProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{}
	}
}
