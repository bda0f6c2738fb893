using System.ComponentModel;
using System.Web.UI.WebControls;

namespace QLTB.Web.UI
{
	/// <summary>
	/// A repeater of ChiTietHoatDongSuaChua entities: the templates of a <see cref="Repeater"/>, bound
	/// with Eval("HuongGiaiQuyet") and the like.
	/// </summary>
	[Designer(typeof(ChiTietHoatDongSuaChuaRepeaterDesigner))]
	public class ChiTietHoatDongSuaChuaRepeater : Repeater
	{
	}
}
