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
	#region NguoiDungFilter

	/// <summary>
	/// Represents a filter that can be applied to the results of a Select Method of a ProviderDataSource of type QLTB.Entities.NguoiDung objects.
	/// </summary>
	[CLSCompliant(true)]
	public class NguoiDungFilter : SqlFilter<NguoiDungColumn>
	{
	}
	#endregion
}
