#region Using Directives
using System;
using System.Web.UI.WebControls;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

#endregion

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents the ASP.NET runtime implementation of the ChildEntityProperty&lt;&gt; class used to store the ChildProperty for the HoatDongSuaChuaDataSource class that implements  the ProviderDataSource component.
	/// </summary>
	[CLSCompliant(true)]
	public class HoatDongSuaChuaProperty : ChildEntityProperty<HoatDongSuaChuaChildEntityTypes>
	{
	}
}
