using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls; 
using System.Collections;

using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.UI
{
	#region LoaiTinhTrangRepeaterDesigner

	///<summary>
	/// Designer Class for the LoaiTinhTrangRepeater control.
	///</summary>
	///<remarks>
	/// Used to create a design-time layout for the associated web server control.
	///</remarks>
	///<seealso cref="LoaiTinhTrangRepeaterDesigner"/>
	public class LoaiTinhTrangRepeaterDesigner : ControlDesigner
	{
		#region Constructors

		/// <summary>
		/// Initializes a new Instance of the <see cref="LoaiTinhTrangRepeaterDesigner"/> class.
		/// </summary>
		public LoaiTinhTrangRepeaterDesigner() : base()
		{
		}

		#endregion
		
		#region Methods

		/// <summary>
		/// Initializes the designer and loads the specified component.
		/// </summary>
		/// <param name="component">The component to edit.</param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// The type is checked before base.Initialize because GetDesignTimeHtml later casts
			// Component to LoaiTinhTrangRepeater with no further check.
			if (!(component is LoaiTinhTrangRepeater))
			{
				throw new ArgumentException("Component is not a LoaiTinhTrangRepeater.");
			}
			
			base.Initialize(component);
			// Lets the page editor edit the template properties in place.
			this.SetViewFlags(ViewFlags.TemplateEditing, true);
		}

		/// <summary>
		/// Gets the HTML Markup that is used to represent the control at design time.
		/// </summary>
		/// <returns>The HTML Markup that is used to represent the control at design time.</returns>
		public override String GetDesignTimeHtml()
		{
			// Force (re)binding of the control at design time
			LoaiTinhTrangRepeater rpt = (LoaiTinhTrangRepeater)this.Component;
			// Binding here runs CreateChildControls with dataBinding set, so the designer preview
			// shows instantiated templates.
			rpt.DataBind();
			
			return base.GetDesignTimeHtml();
		}		
		
		#endregion
	}

	#endregion

	/// <summary>
	/// Represents the LoaiTinhTrangRepeater Web Server Server Control.
	/// </summary>
	[
	ToolboxData("<{0}:LoaiTinhTrangRepeater runat=\"server\"></{0}:LoaiTinhTrangRepeater>"),
	Designer(typeof(LoaiTinhTrangRepeaterDesigner)),
	ParseChildren(true)
	]
	public class LoaiTinhTrangRepeater : CompositeDataBoundControl
		, INamingContainer // required for ASP.NET 2.0
	{
		#region Declarations

		// templates
		private ITemplate m_headerTemplate = null;
		private ITemplate m_itemTemplate = null;
		private ITemplate m_seperatorTemplate = null;
		private ITemplate m_altenateItemTemplate = null;
		private ITemplate m_footerTemplate = null;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LoaiTinhTrangRepeater"/> class.
		/// </summary>
		public LoaiTinhTrangRepeater() : base()
		{
		}

		#endregion
		
		#region Properties

		/// <summary>
		/// Gets a ControlCollection object that represents the child controls for a specified server control in the UI hierarchy.
		/// </summary>
		/// <returns>The collection of child controls for the specified server control.</returns>
		public override ControlCollection Controls
		{
			get
			{
				// Any read of Controls first gives the control its chance to create children, so
				// outside code cannot read the collection before that step.
				EnsureChildControls();
				return base.Controls;
			}
		}
		
		/// <summary>
		/// Gets or sets the HeaderTemplate property.
		/// </summary>
		[TemplateContainer(typeof(LoaiTinhTrangItem)),
		System.ComponentModel.Browsable(false),
		PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public ITemplate HeaderTemplate
		{
			get { return m_headerTemplate; }
			set { m_headerTemplate = value; }
		}
				
		/// <summary>
		/// Gets or sets the ItemTemplate property.
		/// </summary>
		[TemplateContainer(typeof(LoaiTinhTrangItem)),
		System.ComponentModel.Browsable(false),
		PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public ITemplate ItemTemplate
		{
			get { return m_itemTemplate; }
			set { m_itemTemplate = value; }
		}
		
		/// <summary>
		/// Gets or sets the SeperatorTemplate property.
		/// </summary>
		[TemplateContainer(typeof(LoaiTinhTrangItem)),
		System.ComponentModel.Browsable(false),
		PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public ITemplate SeperatorTemplate
		{
			get { return m_seperatorTemplate; }
			set { m_seperatorTemplate = value; }
		}
		
		/// <summary>
		/// Gets or sets the AlternatingItemTemplate property.
		/// </summary>
		[TemplateContainer(typeof(LoaiTinhTrangItem)),
		System.ComponentModel.Browsable(false),
		PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public ITemplate AlternatingItemTemplate
		{
			get { return m_altenateItemTemplate; }
			set { m_altenateItemTemplate = value; }
		}
		
		/// <summary>
		/// Gets or sets the FooterTemplate property.
		/// </summary>
		[TemplateContainer(typeof(LoaiTinhTrangItem)),
		System.ComponentModel.Browsable(false),
		PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public ITemplate FooterTemplate
		{
			get { return m_footerTemplate; }
			set { m_footerTemplate = value; }
		}
		
		#endregion		
		
		#region Methods
		
		/// <summary>
		/// Not Implemented. This control renders no HTML Markup.
		/// </summary>
		/// <param name="writer">An <see cref="System.Web.UI.HtmlTextWriter"/> that represents the output stream to render HTML content on the client.</param>
		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			// not implemented
		}

		/// <summary>
		/// Not Implemented. This control renders no HTML Markup.
		/// </summary>
		/// <param name="writer">An <see cref="System.Web.UI.HtmlTextWriter"/> that represents the output stream to render HTML content on the client.</param>
		public override void RenderEndTag(HtmlTextWriter writer)
		{
			// not implemented
		}
						
		/// <summary>
		/// Builds up the control tree (i.e. creates child controls)
		/// </summary>
		protected override int CreateChildControls(System.Collections.IEnumerable dataSource, bool dataBinding)
		{
			// Counts the elements bound; the base class keeps this returned value as the item
			// count.
			int columnCount = 0;

			// On the non-binding path (a postback) the same tree is rebuilt from the item count,
			// unbound, so controls in the templates raise their events; OnPreRender binds it again.
			if (dataBinding || dataSource != null) 
			{
				// Header
				if (m_headerTemplate != null) {
					// Header and footer go into a plain Control, not a LoaiTinhTrangItem, so they
					// carry no entity.
					Control template = new Control();
					m_headerTemplate.InstantiateIn(template);
					this.Controls.Add(template);
				}
				
				// Items and seperators
				LoaiTinhTrang entity;
				if (dataSource != null)
				{
					foreach (object entityTmp in dataSource)
					{
						// An element that is not a LoaiTinhTrang yields a null entity; the item is
						// still created, and its properties throw when a binding expression reads
						// them.
						entity = entityTmp as LoaiTinhTrang;
		
						LoaiTinhTrangItem item = new LoaiTinhTrangItem(entity);
						
						// The separator starts every item after the first, so it falls between rows.
						if (m_seperatorTemplate != null && columnCount > 0) {
							m_seperatorTemplate.InstantiateIn(item);
						}
						
						// Even positions (0, 2, 4) use ItemTemplate; odd positions use
						// AlternatingItemTemplate when set, else ItemTemplate. With five rows and
						// both set: 0, 2, 4 item, 1 and 3 alternating. With only
						// AlternatingItemTemplate set, every row uses it.
						if (m_itemTemplate != null && columnCount%2 == 0) {
							m_itemTemplate.InstantiateIn(item);
						}
						else if (m_altenateItemTemplate != null) {
							m_altenateItemTemplate.InstantiateIn(item);
						}
						else if (m_itemTemplate != null) {
							m_itemTemplate.InstantiateIn(item);
						}
						else {
							// please use a template
						}
						
						// Added to the tree before binding, so binding expressions run with the
						// item already under this naming container.
						this.Controls.Add(item);
						if (dataBinding)
							item.DataBind();
						
						columnCount++;
					}
				}
				
				// Footer
				if (m_footerTemplate != null) {
					Control template = new Control();
					m_footerTemplate.InstantiateIn(template);
					this.Controls.Add(template);
				}
			}

			return columnCount;
		}
		
		/// <summary>
		/// Binds the control to its data source before it is rendered.
		/// </summary>
		/// <param name="e">An <see cref="System.EventArgs"/> that contains event data.</param>
		protected override void OnPreRender(EventArgs e) 
		{
			// Rebinds just before rendering on every request, so output reflects the data source's
			// current rows.
			this.DataBind();
			base.OnPreRender(e);
		}
		
		/// <summary>
		/// Not Implemented.
		/// </summary>
		internal string RenderAtDesignTime()
		{
			return "Designer currently not implemented";
		}        
		#endregion		
	}
}
