using System.Collections.Generic;
using System.Web.UI;

namespace QLTB.Web.UI
{
	/// <summary>
	/// Helpers for the controls of a page.
	/// </summary>
	public class FormUtilBase
	{
		/// <summary>
		/// The controls under parent (in every naming container) whose ID is id; controls whose
		/// children are not made yet are not made for it.
		/// </summary>
		public static IList<Control> GetControls(Control parent, string id)
		{
			List<Control> controls = new List<Control>();
			if (parent.HasControls())
				foreach (Control child in parent.Controls)
				{
					if (child.ID == id)
						controls.Add(child);
					controls.AddRange(GetControls(child, id));
				}
			return controls;
		}
	}
}
