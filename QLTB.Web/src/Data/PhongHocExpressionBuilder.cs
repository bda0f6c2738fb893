using System;
using System.Data.SqlClient;

using QLTB.Entities;
using QLTB.Services;
using QLTB.Data;
using QLTB.Data.SqlClient;
using QLTB.Data.Bases;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Provides a SQL-specific Expression Builder for the PhongHoc entity.
	/// </summary>
	[CLSCompliant(true)]
	public class PhongHocExpressionBuilder : SqlExpressionBuilder<PhongHocColumn> {}
}
