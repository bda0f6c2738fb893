// Stand-in for the outside CutePager library (not served by NuGet): the pager control QLTB's pages use,
// written from its callers. Renders links to pages 1..n that post back and raise Command with the 1-based page.
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CutePager
{
	/// <summary>Page links for a list bound a page at a time; the page rebinds in its Command handler.</summary>
	public class Pager : WebControl, IPostBackEventHandler
	{
		public Pager() : base(HtmlTextWriterTag.Span) { }

		/// <summary>Raised when a page link is clicked; CommandArgument is the 1-based page number.</summary>
		public event CommandEventHandler Command;

		/// <summary>The current page, 1-based.</summary>
		public int CurrentIndex { get { return (int)(ViewState["CurrentIndex"] ?? 1); } set { ViewState["CurrentIndex"] = value; } }

		/// <summary>Rows per page.</summary>
		public int PageSize { get { return (int)(ViewState["PageSize"] ?? 10); } set { ViewState["PageSize"] = value; } }

		/// <summary>Total number of rows over all pages.</summary>
		public int ItemCount { get { return (int)(ViewState["ItemCount"] ?? 0); } set { ViewState["ItemCount"] = value; } }

		int PageCount { get { return PageSize > 0 ? (ItemCount + PageSize - 1) / PageSize : 1; } }

		protected virtual void OnCommand(CommandEventArgs e)
		{
			if (Command != null) Command(this, e);
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
			int page = int.Parse(eventArgument, CultureInfo.InvariantCulture);
			CurrentIndex = page;
			OnCommand(new CommandEventArgs("Page", page));
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			int count = PageCount, current = CurrentIndex;
			for (int i = 1; i <= count; i++)
			{
				string arg = i.ToString(CultureInfo.InvariantCulture);
				if (i == current)
				{
					writer.RenderBeginTag(HtmlTextWriterTag.B);
					writer.Write(arg);
					writer.RenderEndTag();
				}
				else
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, arg, true));
					writer.RenderBeginTag(HtmlTextWriterTag.A);
					writer.Write(arg);
					writer.RenderEndTag();
				}
				writer.Write(" ");
			}
		}
	}
}
