using System;
using System.Web;
using QLTB.Data;
using QLTB.Entities;

namespace QLTB.Web.Data
{
	/// <summary>
	/// An easy to use Filter class to help conjure up better, smarter queries for the BangDiemDataSource control at runtime.
	/// </summary>
	[CLSCompliant(true)]
	public class BangDiemFilter : SqlFilter<BangDiemColumn> { }
	/// <summary>
	/// Provides a type-safe strongly-typed dynamic linq expression generator
	/// </summary>
	[CLSCompliant(true)]
	public class BangDiemExpressionBuilder : SqlExpressionBuilder<BangDiemColumn> { }
}
