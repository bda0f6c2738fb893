// Stand-in for the outside SiteUtils library (not served by NuGet): the CollectionPager that QLTB's
// Tong_Hop_Bao_Cao uses inside a repeater, written from its callers. It pages an in-memory collection; its
// page links carry the page in the query string under the pager's own ClientID, so several pagers on one
// page (one per repeater item) page independently and the page's first load binds the right page.
using System;
using System.Collections;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SiteUtils
{
	/// <summary>Pages a collection: set DataSource (and BindToControl), bind DataSourcePaged.</summary>
	public class CollectionPager : WebControl
	{
		ICollection items;

		public CollectionPager() : base(HtmlTextWriterTag.Span) { }

		/// <summary>Rows per page.</summary>
		public int PageSize { get { return (int)(ViewState["PageSize"] ?? 10); } set { ViewState["PageSize"] = value; } }

		/// <summary>The whole collection to page.</summary>
		public object DataSource
		{
			get { return items; }
			set
			{
				items = value as ICollection;
				if (items == null && value != null)
				{
					ArrayList copy = new ArrayList();
					foreach (object item in (IEnumerable)value) copy.Add(item);
					items = copy;
				}
				ViewState["ItemCount"] = items == null ? 0 : items.Count;
			}
		}

		/// <summary>The list control showing the current page; bound by the pager if the page has not bound it.</summary>
		public Control BindToControl { get; set; }

		/// <summary>The current page of DataSource, ready to bind.</summary>
		public PagedDataSource DataSourcePaged
		{
			get
			{
				PagedDataSource paged = new PagedDataSource();
				paged.DataSource = items ?? new object[0];
				paged.AllowPaging = true;
				paged.PageSize = PageSize;
				paged.CurrentPageIndex = CurrentPage - 1;
				return paged;
			}
		}

		int PageCount
		{
			get
			{
				int count = (int)(ViewState["ItemCount"] ?? 0), size = PageSize;
				return size > 0 ? Math.Max(1, (count + size - 1) / size) : 1;
			}
		}

		/// <summary>The 1-based page named in the query string, within 1..PageCount.</summary>
		int CurrentPage
		{
			get
			{
				int page;
				if (!int.TryParse(HttpContext.Current.Request.QueryString[ClientID], NumberStyles.Integer, CultureInfo.InvariantCulture, out page)) page = 1;
				return Math.Min(Math.Max(page, 1), PageCount);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (items == null) return;
			Repeater repeater = BindToControl as Repeater;
			BaseDataList list = BindToControl as BaseDataList;
			BaseDataBoundControl bound = BindToControl as BaseDataBoundControl;
			if (repeater != null && repeater.DataSource == null) { repeater.DataSource = DataSourcePaged; repeater.DataBind(); }
			else if (list != null && list.DataSource == null) { list.DataSource = DataSourcePaged; list.DataBind(); }
			else if (bound != null && bound.DataSource == null) { bound.DataSource = DataSourcePaged; bound.DataBind(); }
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			int count = PageCount, current = CurrentPage;
			if (count < 2) return;
			HttpRequest request = HttpContext.Current.Request;
			var query = HttpUtility.ParseQueryString(request.Url.Query);
			for (int i = 1; i <= count; i++)
			{
				string text = i.ToString(CultureInfo.InvariantCulture);
				if (i == current)
				{
					writer.RenderBeginTag(HtmlTextWriterTag.B);
					writer.Write(text);
					writer.RenderEndTag();
				}
				else
				{
					query[ClientID] = text;
					writer.AddAttribute(HtmlTextWriterAttribute.Href, request.Path + "?" + query + "#" + ClientID);
					writer.RenderBeginTag(HtmlTextWriterTag.A);
					writer.Write(text);
					writer.RenderEndTag();
				}
				writer.Write(" ");
			}
		}
	}
}
