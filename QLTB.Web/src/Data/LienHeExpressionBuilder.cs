using System;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.SqlClient;

namespace QLTB.Web.Data
{
	/// <summary>
	///	ExpressionBuilder for LienHe
	/// This class is used to generate filter/where strings by using and operator (&&) overloads.
	/// USAGE:

    /// To construct a filter: TList<Employee> results = DataRepository.EmployeeProvider.Find(Employee._Parameters.LastName == "Jones" && Employee._Parameters.FirstName == "John");
    /// To construct a where clause: string whereClause = LienHe.Parameters.ParameterName == "SomeName";
	/// </summary>
	[CLSCompliant(true)]
	public class LienHeExpressionBuilder : SqlExpressionBuilder<LienHeColumn> {	
	}
}
