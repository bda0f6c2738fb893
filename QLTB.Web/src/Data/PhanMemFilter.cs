using System.Data.SqlClient;
using QLTB.Data.Bases;
using QLTB.Entities;
using QLTB.Data; 

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents the DataRepository.PhanMemProvider.Find filter.
	/// </summary>
	/// <remarks>Note: order of the property declarations is important.</remarks>
	[System.CLSCompliant(true)]
	public class PhanMemFilter : SqlFilter<PhanMemColumn>
	{
	}
} // end namespace
