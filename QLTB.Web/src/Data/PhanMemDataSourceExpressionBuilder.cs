using System;
using System.Data.SqlClient;
using QLTB.Entities;
using QLTB.Data.Bases;

namespace QLTB.Web.Data
{		
	/// <summary>
	/// Represents a strongly type expression filter that can be used with the <see cref="PhanMemDataSource"/> class.
	/// This class contains <see cref="System.String"/> properties.
	/// </summary>
	[System.CLSCompliant(true)]
	public class PhanMemExpressionBuilder : SqlExpressionBuilder<PhanMemColumn>
	{
	}
	
} // end namespace
