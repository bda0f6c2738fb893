using System;

using QLTB.Entities;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents a filter that can be applied to a list of <see cref="ThoiKhoaBieu"/> objects.
	/// </summary>
	[CLSCompliant(true)]
	public class ThoiKhoaBieuFilter : SqlFilter<ThoiKhoaBieuColumn>
	{
	}
}
