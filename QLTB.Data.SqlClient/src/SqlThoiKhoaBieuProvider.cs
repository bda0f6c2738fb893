using System;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the ThoiKhoaBieuProviderBase.
	/// </summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class SqlThoiKhoaBieuProvider : SqlThoiKhoaBieuProviderBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlThoiKhoaBieuProvider"/> instance.
		/// </summary>
		public SqlThoiKhoaBieuProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
}
