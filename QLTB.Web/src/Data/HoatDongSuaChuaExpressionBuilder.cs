#region Using Directives
using System;
using System.Web.UI.WebControls;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;

using QLTB.Entities;
using QLTB.Data;

#endregion

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents a builder object that can be used to create expressions for the Where and OrderBy properties
	/// of the HoatDongSuaChuaDataSource class.
	/// </summary>
	[CLSCompliant(true)]
	public class HoatDongSuaChuaExpressionBuilder : SqlExpressionBuilder<HoatDongSuaChuaColumn>
	{
	}
}
