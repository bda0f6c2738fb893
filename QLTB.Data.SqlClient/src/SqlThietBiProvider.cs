using System;
using System.Data.SqlClient;
using System.Data.Common;
using QLTB.Entities;
using QLTB.Data;

namespace QLTB.Data.SqlClient
{
	#region SqlThietBiProvider
	/// <summary>
	/// This class is the Sql Server implementation of the DAL for the ThietBi entity.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlThietBiProvider : SqlThietBiProviderBase
	{
		#region Contructors
		/// <summary>
		/// Only forwards its three arguments to SqlThietBiProviderBase unchanged; no validation
		/// happens here, so any checks on the connection string or provider name depend on the base
		/// class.
		/// </summary>
		public SqlThietBiProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName){}
		#endregion	
	} // end class

	#endregion SqlThietBiProvider
	
} // end namespace
