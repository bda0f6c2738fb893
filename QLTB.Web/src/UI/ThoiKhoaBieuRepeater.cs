using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.ComponentModel.Design;
using QLTB.Entities;
using QLTB.Services;
using QLTB.Web.UI;
using QLTB.Web.Data;

namespace QLTB.Web.UI
{
	/// <summary>
	/// An ASP.NET  Web Control.
	/// </summary>
	[Designer(typeof(ThoiKhoaBieuRepeaterDesigner))]
	[ToolboxData("<{0}:ThoiKhoaBieuRepeater runat=\"server\"></{0}:ThoiKhoaBieuRepeater>")]	
	[ParseChildren(true)]	
	public class ThoiKhoaBieuRepeater: CompositeDataBoundControl, INamingContainer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ThoiKhoaBieuRepeater"/> class.
		/// </summary>
		public ThoiKhoaBieuRepeater()
		{
		}
		
		/// <summary>
		/// Ensure child controls is generated before performing any tasks on the child control collection.
		/// </summary>
		public override ControlCollection Controls
		{
			get
			{
				// Builds the children first, so code that reads or adds to Controls sees the
				// generated header, rows and footer rather than an empty collection.
				EnsureChildControls();
				return base.Controls;
			}
		}		
				
		/// <summary>
		/// Define the Header template element.
		/// </summary>
		[TemplateContainer(typeof(ThoiKhoaBieuItem)), Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public System.Web.UI.ITemplate HeaderTemplate
		{
			get { return m_headerTemplate; }
			set { m_headerTemplate = value; }
		}
		/// <summary>
		/// Every template is optional; a null template is skipped and adds no output for its part.
		/// </summary>
		private ITemplate m_headerTemplate = null;
		
		/// <summary>
		/// Define the Item template element.
		/// </summary>
		[TemplateContainer(typeof(ThoiKhoaBieuItem)), Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public System.Web.UI.ITemplate ItemTemplate
		{
			get { return m_itemTemplate; }
			set { m_itemTemplate = value; }
		}
		private ITemplate m_itemTemplate = null;		
		
		/// <summary>
		/// Define the Seperator template element.
		/// </summary>
		[TemplateContainer(typeof(ThoiKhoaBieuItem)), Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public System.Web.UI.ITemplate SeperatorTemplate
		{
			get { return m_seperatorTemplate; }
			set { m_seperatorTemplate = value; }
		}
		private ITemplate m_seperatorTemplate = null;		
		
		/// <summary>
		/// Define the AlternatingItem template element.
		/// </summary>
		[TemplateContainer(typeof(ThoiKhoaBieuItem)), Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public System.Web.UI.ITemplate AlternatingItemTemplate
		{
			get { return m_altenateItemTemplate; }
			set { m_altenateItemTemplate = value; }
		}
		private ITemplate m_altenateItemTemplate = null;		
		
		/// <summary>
		/// Define the Footer template element.
		/// </summary>
		[TemplateContainer(typeof(ThoiKhoaBieuItem)), Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public System.Web.UI.ITemplate FooterTemplate
		{
			get { return m_footerTemplate; }
			set { m_footerTemplate = value; }
		}
		private ITemplate m_footerTemplate = null;		

		/// <summary>
		/// Do not render begin tag
		/// </summary>
		/// <param name="writer"></param>
		public override void RenderBeginTag(HtmlTextWriter writer)
		{
		}
		
		/// <summary>
		/// Do not render end tag
		/// </summary>
		/// <param name="writer"></param>
		public override void RenderEndTag(HtmlTextWriter writer)
		{
		}
		
		/// <summary>
		/// Create child controls to be displayed
		/// </summary>
		/// <param name="dataSource">The implementation of <code>IEnumerable</code> interface from which the data will be acquired. Ex. TList&lt;QLTB.Entities.ThoiKhoaBieu&gt;</param>
		/// <param name="dataBinding">Specify whether the control is bound or unbound</param>
		/// <returns></returns>
		protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
		{
			// Counts data rows only; the header and footer are not included in the returned value.
			int rowCount = 0;

			// Without data binding (a postback) the rows are rebuilt unbound from the item count,
			// so controls in the templates raise their events.
			if (dataBinding == true || dataSource != null)
			{
				// create Header template
				if(m_headerTemplate != null)
				{
					// Children render in the order they are added: header first, then each row,
					// then the footer.
					Control headerItem = new Control();

					m_headerTemplate.InstantiateIn(headerItem);

					Controls.Add(headerItem);
				}

				if(dataSource != null)
				{
					foreach (Object current in dataSource)
					{
						// An element that is not a ThoiKhoaBieu yields a null entity, but the row
						// is still created and counted.
						ThoiKhoaBieu entity = current as ThoiKhoaBieu;
								
						// Create Item
						ThoiKhoaBieuItem thoiKhoaBieu = new ThoiKhoaBieuItem(entity);

						// The separator starts every row after the first, so it falls between rows.
						if(m_seperatorTemplate != null && rowCount > 0)
						{
							m_seperatorTemplate.InstantiateIn(thoiKhoaBieu);
						}

						// Even rows (0, 2, 4) use ItemTemplate and odd rows (1, 3) use
						// AlternatingItemTemplate, falling back to ItemTemplate. With no
						// ItemTemplate set, even rows also take the alternating branch.
						if (m_itemTemplate != null && (rowCount % 2) == 0)
						{
							m_itemTemplate.InstantiateIn(thoiKhoaBieu);
						}
						else
						{
							if (m_altenateItemTemplate != null)
							{
								m_altenateItemTemplate.InstantiateIn(thoiKhoaBieu);
							}
							else if (m_itemTemplate != null)
							{
								m_itemTemplate.InstantiateIn(thoiKhoaBieu);
							}
						}

						// The item joins the control tree before DataBind, so its binding
						// expressions run with it already under this naming container.
						this.Controls.Add(thoiKhoaBieu);

						if (dataBinding)
							thoiKhoaBieu.DataBind();
						rowCount++;
					}
				}

				// Create the Footer
				if(m_footerTemplate != null)
				{
					Control footerItem = new Control();
					m_footerTemplate.InstantiateIn(footerItem);
					Controls.Add(footerItem);
				}
			}

			return rowCount;
		}

		/// <summary>
		/// Set the DataSource property; to bind this control
		/// </summary>
		/// <param name="e">event arg</param>
		protected override void OnPreRender(EventArgs e)
		{
			// Binds on every request during pre-render, so the rows reflect the data source at
			// render time rather than anything restored from view state.
			base.DataBind();
			base.OnPreRender(e);
		}	
		
		/// <summary>
		/// Implement this method for design time support
		/// </summary>
		/// <returns></returns>
		internal string RenderAtDesignTime()
		{
			return "Designer currently not implemented";
		}
	}
}
