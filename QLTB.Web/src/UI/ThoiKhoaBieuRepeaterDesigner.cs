using System;
using System.ComponentModel;
using System.Web.UI.Design;

namespace QLTB.Web.UI
{
	/// <summary>
	/// Design-time support for <see cref="ThoiKhoaBieuRepeater"/>: its templates are edited in place,
	/// and the control is bound before its design-time HTML is made.
	/// </summary>
	public class ThoiKhoaBieuRepeaterDesigner : ControlDesigner
	{
		/// <summary>Takes a <see cref="ThoiKhoaBieuRepeater"/> only.</summary>
		public override void Initialize(IComponent component)
		{
			if (!(component is ThoiKhoaBieuRepeater))
				throw new ArgumentException("Component is not a ThoiKhoaBieuRepeater.");
			base.Initialize(component);
			SetViewFlags(ViewFlags.TemplateEditing, true);
		}

		/// <summary>The HTML of the bound control.</summary>
		public override string GetDesignTimeHtml()
		{
			((ThoiKhoaBieuRepeater)Component).DataBind();
			return base.GetDesignTimeHtml();
		}
	}
}
