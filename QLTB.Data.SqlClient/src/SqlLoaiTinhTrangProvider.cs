using System;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the LoaiTinhTrangProviderBase.
	/// </summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class SqlLoaiTinhTrangProvider : SqlLoaiTinhTrangProviderBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlLoaiTinhTrangProvider"/> instance.
		/// </summary>
		public SqlLoaiTinhTrangProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
}
