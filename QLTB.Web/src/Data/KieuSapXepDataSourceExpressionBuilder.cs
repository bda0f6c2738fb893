using System;
using System.Data.SqlClient;
using QLTB.Entities;
using QLTB.Data.Bases;

namespace QLTB.Web.Data
{		
	/// <summary>
	/// Represents a strongly type expression filter that can be used with the <see cref="KieuSapXepDataSource"/> class.
	/// This class contains <see cref="System.String"/> properties.
	/// </summary>
	[System.CLSCompliant(true)]
	public class KieuSapXepExpressionBuilder : SqlExpressionBuilder<KieuSapXepColumn>
	{
	}
	
} // end namespace
