#region Using Directives
using System;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
#endregion

namespace QLTB.Data.Bases
{
	#region ThietBiSortBuilder
	/// <summary>		
	/// This class is in charge of serving as a quick reference for Sorting Columns within SortBuilder.cs
	/// </summary>
	/// <remark>
	/// This can be used for sorting the query returned by the find methods.
	/// </remark>
	[CLSCompliant(true)]
	public class ThietBiSortBuilder : SqlSortBuilder<ThietBiColumn>
	{
	}
	#endregion
	
} // end namespace
