using System;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the PhanMemProviderBase.
	/// </summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class SqlPhanMemProvider : SqlPhanMemProviderBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlPhanMemProvider"/> instance.
		/// </summary>
		public SqlPhanMemProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
}
