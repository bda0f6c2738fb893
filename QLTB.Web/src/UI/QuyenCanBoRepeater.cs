using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.Security;
using System.Security.Permissions;
using QLTB.Entities;

namespace QLTB.Web.UI
{
	/// <summary>
	/// This class supports the <see cref="QuyenCanBo"/> control infrastructure.
	/// </summary>
	[ParseChildren(true)]
	[Designer(typeof(QuyenCanBoRepeaterDesigner))]
	[ToolboxData("<{0}:QuyenCanBoRepeater runat=\"server\"></{0}:QuyenCanBoRepeater>")]
	public class QuyenCanBoRepeater : CompositeDataBoundControl, INamingContainer
	{
		/// <summary>
		/// Templates are plain fields, not ViewState, so markup must supply them on every request.
		/// </summary>
		private ITemplate m_headerTemplate;
		private ITemplate m_itemTemplate;
		private ITemplate m_seperatorTemplate;
		private ITemplate m_altenateItemTemplate;
		private ITemplate m_footerTemplate;

		/// <summary>
		/// Initializes a new instance of the <see cref="QuyenCanBoRepeater"/> class.
		/// </summary>
		public QuyenCanBoRepeater()
		{
		}
		
		/// <summary>
		/// Returns the <see cref="T:System.Web.UI.ControlCollection"/> object that contains the child controls for the server control.
		/// </summary>
		/// <returns>The <see cref="T:System.Web.UI.ControlCollection"/> object that represents the child controls for a specified server control in the UI hierarchy.</returns>
		public override ControlCollection Controls
		{
			// Ensures child controls exist before the collection is returned. Otherwise callers
			// could see an empty collection before CreateChildControls has run.
			get { EnsureChildControls(); return base.Controls; }
		}

		/// <summary>
		/// Gets or sets the template to render the header of the repeater.
		/// </summary>
		/// <value>The HTML and child controls to render the Header of the Repeater.</value>
		[PersistenceMode(PersistenceMode.InnerDefaultProperty),
		Browsable(false),
		TemplateContainer(typeof(QuyenCanBoItem))]
		public ITemplate HeaderTemplate
		{
			get {return m_headerTemplate;}
			set {m_headerTemplate = value;}
		}

		/// <summary>
		/// Gets or sets the template to render an item in the repeater.
		/// </summary>
		/// <value>The HTML and child controls to render an item in the repeater.</value>
		[PersistenceMode(PersistenceMode.InnerDefaultProperty),
		Browsable(false),
		TemplateContainer(typeof(QuyenCanBoItem))]
		public ITemplate ItemTemplate
		{
			get {return m_itemTemplate;}
			set {m_itemTemplate = value;}
		}

		/// <summary>
		/// Gets or sets the template to render a seperator in the repeater (between each row).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerDefaultProperty),
		Browsable(false),
		TemplateContainer(typeof(QuyenCanBoItem))]
		public ITemplate SeperatorTemplate
		{
			get {return m_seperatorTemplate;}
			set {m_seperatorTemplate = value;}
		}

		
		/// <summary>
		/// Gets or sets the template to render an alternating row in the repeater
		/// </summary>
		/// <value>The HTML and child controls to render an alternating row.</value>
		[Browsable(false),
		PersistenceMode(PersistenceMode.InnerDefaultProperty),
		TemplateContainer(typeof(QuyenCanBoItem))]
		public ITemplate AlternatingItemTemplate
		{
			get {return m_altenateItemTemplate;}
			set {m_altenateItemTemplate = value;}
		}

		/// <summary>
		/// Gets or sets the template to render the footer of the repeater
		/// </summary>
		/// <value>The HTML and child controls to render the Footer of the Repeater</value>
		[PersistenceMode(PersistenceMode.InnerDefaultProperty),
		Browsable(false),
		TemplateContainer(typeof(QuyenCanBoItem))]
		public ITemplate FooterTemplate
		{
			get {return m_footerTemplate;}
			set {m_footerTemplate = value;}
		}
		
		/// <summary>
		/// None implementation of <see cref="RenderBeginTag"/>.
		/// </summary>
		public override void RenderBeginTag(HtmlTextWriter writer)
		{
		}

		/// <summary>
		/// None implementation of <see cref="RenderEndTag"/>.
		/// </summary>
		public override void RenderEndTag(HtmlTextWriter writer)	   
		{
		}

		/// <summary>
		/// Creates the controls contained within the composite data-bound control.
		/// </summary>
		/// <param name="dataSource">The data source, from which to retrieve the data records.</param>
		/// <param name="dataBinding">Whether or not to perform data binding.  Create new controls if true.</param>
		/// <returns>An integer representing the number of records displayed by the repeater.</returns>
		protected override int CreateChildControls(System.Collections.IEnumerable dataSource, bool dataBinding)
		{
			// Counts data rows only. The header and footer are excluded, and this count is the
			// return value.
			int index = 0;
			// When not data-binding (a postback), the rows are rebuilt unbound from the item count,
			// so controls in the templates raise their events; OnPreRender binds them again.
			if (dataBinding || dataSource != null)
			{
				// instantiate header
				if (m_headerTemplate != null)
				{
					Control headerContainer = new Control();
					m_headerTemplate.InstantiateIn(headerContainer);
					this.Controls.Add(headerContainer);
				}
				
				// instantiate item templates
				if (dataSource != null)
				{
					foreach (object entity in dataSource)
					{
						// Items that are not QuyenCanBo become null. The container's MaQuyen and
						// TenQuyen getters then throw when bound.
						QuyenCanBo _entity = entity as QuyenCanBo;
						
						QuyenCanBoItem container = new QuyenCanBoItem(_entity);
						
						// instantiate seperator at the start of every row after the first, so it
						// falls between rows
						if (m_seperatorTemplate != null && index > 0)
						{
							m_seperatorTemplate.InstantiateIn(container);
						}
						
						// Even rows (0, 2, 4) use ItemTemplate. Odd rows use
						// AlternatingItemTemplate, or fall back to ItemTemplate when no alternate
						// is set. If ItemTemplate is null, even rows also take the alternate.
						if (m_itemTemplate != null && index%2 == 0)
						{
							m_itemTemplate.InstantiateIn(container);
							
						}
						else if (m_altenateItemTemplate != null)
						{
							m_altenateItemTemplate.InstantiateIn(container);
						}
						else if (m_itemTemplate != null)
						{
							m_itemTemplate.InstantiateIn(container);
						}
						
						// Added to the tree before DataBind so the container is parented under
						// this naming container when binding expressions evaluate.
						this.Controls.Add(container);
						
						if (dataBinding)
							container.DataBind();
						
						// Incremented even when no template was instantiated, so empty containers
						// still count as rows.
						index++;
					}
				}
				
				// instantiate footer
				if (m_footerTemplate != null)
				{
					Control footerContainer = new Control();
					m_footerTemplate.InstantiateIn(footerContainer);
					this.Controls.Add(footerContainer);
				}
			}
			return index;
		}

		/// <summary>
		/// Prepares the control for rendering.
		/// Called by ASP.NET at the end of the control's lifecycle or when a designer requests a design-time rendering.
		/// </summary>
		/// <param name="e">The event data for this method.</param>
		protected override void OnPreRender(EventArgs e)
		{
			// Rebinds on every request, so all rows are recreated from the current data source
			// each time.
			DataBind();
			base.OnPreRender(e);
		}

		/// <summary>
		/// Returns the text shown in place of the control at design time.
		/// </summary>
		internal string RenderAtDesignTime()
		{
			return "Designer currently not implemented";
		}
	}

	/// <summary>
	/// This class describes the container for the <see cref="QuyenCanBoRepeater"/> control.
	/// </summary>
	[ToolboxItem(false)]
	public class QuyenCanBoItem : Control, INamingContainer
	{
		/// <summary>
		/// Null when the parameterless constructor is used. MaQuyen and TenQuyen then throw.
		/// </summary>
		private QuyenCanBo _entity;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="QuyenCanBoItem"/> class.
		/// </summary>
		public QuyenCanBoItem()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="QuyenCanBoItem"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public QuyenCanBoItem(QuyenCanBo entity)
		{
			_entity = entity;
		}
		
		/// <summary>
		/// Gets the MaQuyen.
		/// </summary>
		/// <value>The MaQuyen.</value>
		[Bindable(true)]
		public int MaQuyen
		{
			get { return _entity.MaQuyen; }
		}
		
		/// <summary>
		/// Gets the TenQuyen.
		/// </summary>
		/// <value>The TenQuyen.</value>
		[Bindable(true)]
		public string TenQuyen
		{
			get { return _entity.TenQuyen; }
		}
		
		/// <summary>
		/// Gets the data item.
		/// </summary>
		/// <value>The data item.</value>
		[Bindable(true)]
		public QuyenCanBo Entity
		{
			get { return _entity; }
		}
	}
}
