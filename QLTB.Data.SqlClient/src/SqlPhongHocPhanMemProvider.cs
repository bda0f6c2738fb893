using System;

using System.Data.Common;
using System.Data.SqlClient;

using QLTB.Entities;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// Adds no members of its own; the three constructor arguments go unchanged to the base class,
	/// which holds the connection and query behaviour.
	/// </summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlPhongHocPhanMemProvider : SqlPhongHocPhanMemProviderBase
	{
		#region Constructors
		
		///	<summary>
		/// Creates a new <see cref="SqlPhongHocPhanMemProvider"/> instance.
		///	</summary>
		public SqlPhongHocPhanMemProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
}
