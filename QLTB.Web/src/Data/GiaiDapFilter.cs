using System;
using System.Web;
using QLTB.Data;
using QLTB.Entities;

namespace QLTB.Web.Data
{
	/// <summary>
	/// An easy to use Filter class to help conjure up better, smarter queries for the GiaiDapDataSource control at runtime.
	/// </summary>
	[CLSCompliant(true)]
	public class GiaiDapFilter : SqlFilter<GiaiDapColumn> { }
	/// <summary>
	/// Provides a type-safe strongly-typed dynamic linq expression generator
	/// </summary>
	[CLSCompliant(true)]
	public class GiaiDapExpressionBuilder : SqlExpressionBuilder<GiaiDapColumn> { }
}
