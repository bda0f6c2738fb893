using System;

using QLTB.Entities;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents an expression builder for a list of <see cref="ThoiKhoaBieu"/> objects.
	/// </summary>
	[CLSCompliant(true)]
	public class ThoiKhoaBieuExpressionBuilder : SqlExpressionBuilder<ThoiKhoaBieuColumn>
	{
	}
}
