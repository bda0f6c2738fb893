using System;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.SqlClient;

namespace QLTB.Web.Data
{
	/// <summary>
	///	SqlFilter for LienHe
	/// This class is usually used to quickly set up filter parameters or filter string
	///	for ObjectDataSource. 
    /// USAGE:

    /// For passing Select methods filter parameters, use GetSqlFilterParameters method.
    /// For passing Select methods filter string, use GetSqlFilterString method.
	/// </summary>
	[CLSCompliant(true)]
    public class LienHeFilter : SqlFilter<LienHeColumn> {	
    }
}
