using System;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the LopHocPhanProviderBase.
	/// </summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class SqlLopHocPhanProvider : SqlLopHocPhanProviderBase
	{
		#region
		
		/// <summary>
		/// Creates a new <see cref="SqlLopHocPhanProvider"/> instance.
		/// </summary>
		public SqlLopHocPhanProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
		#endregion
	}
}
