// Stand-in for the outside AjaxControlToolkit library (not served by NuGet): the CalendarExtender that
// QLTB's pages declare. It keeps the markup properties and renders nothing; the text box stays a plain input.
using System.Web.UI;

namespace AjaxControlToolkit
{
	/// <summary>Date picker attached to a text box; here only its markup properties.</summary>
	public class CalendarExtender : Control
	{
		/// <summary>ID of the text box the calendar fills.</summary>
		public string TargetControlID { get { return (string)ViewState["TargetControlID"] ?? ""; } set { ViewState["TargetControlID"] = value; } }

		/// <summary>ID of the control that opens the calendar.</summary>
		public string PopupButtonID { get { return (string)ViewState["PopupButtonID"] ?? ""; } set { ViewState["PopupButtonID"] = value; } }

		/// <summary>Date format written into the text box, e.g. dd/MM/yyyy.</summary>
		public string Format { get { return (string)ViewState["Format"] ?? "d"; } set { ViewState["Format"] = value; } }

		protected override void Render(HtmlTextWriter writer) { }
	}
}
