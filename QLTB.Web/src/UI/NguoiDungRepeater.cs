#region Using Directives
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Generic;

using QLTB.Entities;
using QLTB.Data;
#endregion


namespace QLTB.Web.UI
{
	#region NguoiDungRepeaterDesigner
	
	/// <summary>
	/// Provides design surface support for <see cref="NguoiDungRepeater"/>.
	/// </summary>
	/// <seealso cref="NguoiDungRepeater"/>
	public class NguoiDungRepeaterDesigner : ControlDesigner
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungRepeaterDesigner"/> class.
		/// </summary>
		public NguoiDungRepeaterDesigner()
		{
		}
		
	#region Designer Overrides
		/// <summary>
		/// Initializes this designer with the specified component.
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// Verify that the component is a DataRepeater.
			if (!(component is NguoiDungRepeater))
			{
				// The cast in GetDesignTimeHtml relies on this check having already passed.
				throw new System.ArgumentException("Component is not a NguoiDungRepeater.");
			}

			// Initialize the base class.
			base.Initialize(component);

			// Enable template editing.
			SetViewFlags(ViewFlags.TemplateEditing, true);

		}
		
		/// <summary>
		/// Used to generate the HTML to display when the control is
		/// dropped onto the Visual Studio designer surface.
		/// </summary>
		/// <returns></returns>
		public override string GetDesignTimeHtml()
		{
			// Binds at design time so the design surface renders the templates.
			NguoiDungRepeater rptControl = (NguoiDungRepeater)Component;
			
			// Databind the data source at design time.
			rptControl.DataBind();
			
			return base.GetDesignTimeHtml();
		}
		
	#endregion
	}

	#endregion

	/// <summary>
	/// An ASP.NET server control providing light-weight generated UI controls
	/// for the NguoiDungRepeater entity.
	/// </summary>
	/// <remarks>
	/// This control provides the <see cref="HeaderTemplate"/>, <see cref="ItemTemplate"/>,
	/// <see cref="SeperatorTemplate"/>, <see cref="AlternatingItemTemplate"/>,
	/// <see cref="FooterTemplate"/> templates for implementions to use in conjunction
	/// with a data source. 
	/// <para>At runtime, this templated control will repeat through all entities returned
	/// in its datasource, creating a <see cref="NguoiDungItem"/> control
	/// for each child entity.</para>
	/// <para>The <see cref="NguoiDungItem"/> type encapulates the specific accessors of the <see cref="NguoiDung"/> object.</para>
	/// <para>Styles can be controlled at runtime by the implementing page.</para>
	/// </remarks>
	[ToolboxData("<{0}:NguoiDungRepeater runat=\"server\"></{0}:NguoiDungRepeater>")]
	[ParseChildren(true)]
	[Designer(typeof(NguoiDungRepeaterDesigner))]
	public class NguoiDungRepeater : CompositeDataBoundControl, INamingContainer
	{
		#region HeaderFooter

		/// <summary>
		/// Plain fields, not ViewState, so templates come only from markup parsing.
		/// </summary>
		ITemplate m_headerTemplate;
		ITemplate m_itemTemplate;
		ITemplate m_seperatorTemplate;
		ITemplate m_altenateItemTemplate;
		ITemplate m_footerTemplate;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungRepeater"/> class.
		/// </summary>
		public NguoiDungRepeater()
		{
		}
		
		#endregion
		
		#region Controls member

		/// <summary>
		/// Gets the collection of all controls in the <see cref="ControlCollection"/>.
		/// </summary>
		public override ControlCollection Controls
		{
			get
			{
				// Makes sure child controls exist before the collection is handed out.
				EnsureChildControls();
				return base.Controls;
			}
		}
		#endregion

		#region Templates
		
		/// <summary>
		/// Gets or sets a template that is rendered at the beginning of the control.
		/// </summary>
		[
			TemplateContainer(typeof(NguoiDungItem)),
			PersistenceMode(PersistenceMode.InnerDefaultProperty),
			Browsable(false)
		]
		public ITemplate HeaderTemplate
		{
			get
			{
				return this.m_headerTemplate;
			}
			set
			{
				this.m_headerTemplate = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a template that is rendered for every child entity of the control.
		/// </summary>
		[
			TemplateContainer(typeof(NguoiDungItem)),
			PersistenceMode(PersistenceMode.InnerDefaultProperty),
			Browsable(false)
		]
		public ITemplate ItemTemplate
		{
			get
			{
				return this.m_itemTemplate;
			}
			set
			{
				this.m_itemTemplate = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a template that is rendered between every child entity of the control.
		/// </summary>
		[
			TemplateContainer(typeof(NguoiDungItem)),
			PersistenceMode(PersistenceMode.InnerDefaultProperty),
			Browsable(false)
		]
		public ITemplate SeperatorTemplate
		{
			get
			{
				return this.m_seperatorTemplate;
			}
			set
			{
				this.m_seperatorTemplate = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a template that is rendered for every alternate child entity of the control.
		/// </summary>
		[
			TemplateContainer(typeof(NguoiDungItem)),
			PersistenceMode(PersistenceMode.InnerDefaultProperty),
			Browsable(false)
		]
		public ITemplate AlternatingItemTemplate
		{
			get
			{
				return this.m_altenateItemTemplate;
			}
			set
			{
				this.m_altenateItemTemplate = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a template that is rendered at the end of the control.
		/// </summary>
		[
			TemplateContainer(typeof(NguoiDungItem)),
			PersistenceMode(PersistenceMode.InnerDefaultProperty),
			Browsable(false)
		]
		public ITemplate FooterTemplate
		{
			get
			{
				return this.m_footerTemplate;
			}
			set
			{
				this.m_footerTemplate = value;
			}
		}

		#endregion
		
		#region Control Rendering
		/// <summary>
		/// Called by the server control framework at the beginning of
		/// the render stage to generate HTML markup to send to the browser.
		/// </summary>
		/// <param name="writer">HTML text writer instance to write to.</param>
		/// <remarks>
		/// Overridden so that no outer tag is rendered around the child controls.
		/// </remarks>
		public override void RenderBeginTag(System.Web.UI.HtmlTextWriter writer)
		{

		}
		
		/// <summary>
		/// Called by the server control framework at the end of
		/// the render stage to generate HTML markup to send to the browser.
		/// </summary>
		/// <param name="writer">HTML text writer instance to write to.</param>
		/// <remarks>
		/// Overridden so that no outer tag is rendered around the child controls.
		/// </remarks>
		public override void RenderEndTag(System.Web.UI.HtmlTextWriter writer)
		{
	
		}
		
		/// <summary>
		/// Builds the user interface of the repeater.
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="dataBinding"></param>
		/// <returns></returns>
		protected override int CreateChildControls(System.Collections.IEnumerable dataSource, bool dataBinding)
		{   
			// This value is what CreateChildControls returns as the number of items created.
			int itemCount = 0;
			
			// When dataBinding is false (a postback) the items are rebuilt unbound from the item
			// count, so controls in the templates raise their events.
			if (dataBinding || dataSource != null)
			{
				
				// Create header
				if (m_headerTemplate != null)
				{
					Control headerControl = new Control();
					m_headerTemplate.InstantiateIn(headerControl);
					Controls.Add(headerControl);
				}

				// foreach entity in datasource, create an item
				if (dataSource != null)
				{
					foreach (object obj in dataSource)
					{
						// A non-NguoiDung item turns into null here, and the item accessors would
						// then throw.
						NguoiDung entity = obj as NguoiDung;
						NguoiDungItem item = new NguoiDungItem(entity);
						
						// The separator starts every item after the first, so it falls between items.
						if ( m_seperatorTemplate != null && itemCount > 0 )
							m_seperatorTemplate.InstantiateIn(item);
						
						// Even positions (0, 2, 4) use ItemTemplate; odd positions use
						// AlternatingItemTemplate, or ItemTemplate when no alternate exists.
						if ( m_itemTemplate != null && itemCount % 2 == 0 )
						{
							m_itemTemplate.InstantiateIn(item);
						}
						else
						{
							// This branch is also taken on even rows when ItemTemplate is null, so
							// such rows use the alternate template.
							if ( m_altenateItemTemplate != null )
							{
								m_altenateItemTemplate.InstantiateIn(item);
							}
							else if ( m_itemTemplate != null )
							{								
								m_itemTemplate.InstantiateIn(item);
							}
						}
						
						// The item is added before DataBind so that binding expressions resolve
						// within its naming container.
						Controls.Add(item);
						
						// populate the items with their data
						if (dataBinding)
							item.DataBind();
						
						// Counted even when no template produced output.
						itemCount++;
					}
				}

				// Create footer
				if (m_footerTemplate != null)
				{
					Control footerControl = new Control();
					m_footerTemplate.InstantiateIn(footerControl);
					// The footer comes after all items, the header before them.
					Controls.Add(footerControl);
				}
			}

			// The number of entities bound, which excludes the header and footer.
			return itemCount;
		}
		#endregion
		
		/// <summary>
		/// Binds the data before rendering.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			// ensure databinding
			this.DataBind();
			base.OnPreRender(e);
		}
		
		/// <summary>
		/// Returns the text shown at design time.
		/// </summary>
		internal string RenderAtDesignTime()
		{
			// Nothing in the shown code calls this method.
			return "Designer currently not implemented";
		}
}

	/// <summary>
	/// Represents a <see cref="NguoiDung"/> entity for the <see cref="NguoiDungRepeater"/> control.
	/// </summary>
	/// <seealso cref="NguoiDungRepeater"/>
	[ToolboxItem(false)]
	public class NguoiDungItem : Control, INamingContainer
	{
		#region Fields
		NguoiDung _entity;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungItem"/> class.
		/// </summary>
		public NguoiDungItem() {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungItem"/> class.
		/// </summary>
		public NguoiDungItem(NguoiDung entity)
		{
			// May be null; every accessor below dereferences it without a check.
			_entity = entity;
		}
		#endregion
		
		#region Accessors
		/// <summary>
		/// Gets the <see cref="NguoiDung.Id"/> property.
		/// </summary>
		[Bindable(true)]
		public System.Int32 Id
		{
			// Throws NullReferenceException if this item was created without an entity.
			get {  return _entity.Id; }
		}

		/// <summary>
		/// Gets the <see cref="NguoiDung.HoTen"/> property.
		/// </summary>
		[Bindable(true)]
		public System.String HoTen
		{
			get {  return _entity.HoTen; }
		}

		/// <summary>
		/// Gets the <see cref="NguoiDung.TenTruyCap"/> property.
		/// </summary>
		[Bindable(true)]
		public System.String TenTruyCap
		{
			get {  return _entity.TenTruyCap; }
		}

		/// <summary>
		/// Gets the <see cref="NguoiDung.MatKhau"/> property.
		/// </summary>
		[Bindable(true)]
		public System.String MatKhau
		{
			// Exposes the stored MatKhau value to templates as a bindable property.
			get {  return _entity.MatKhau; }
		}

		/// <summary>
		/// Gets the <see cref="NguoiDung.MaTruyCap"/> property.
		/// </summary>
		[Bindable(true)]
		public System.String MaTruyCap
		{
			get {  return _entity.MaTruyCap; }
		}

		/// <summary>
		/// Gets the <see cref="NguoiDung.NgayCapNhat"/> property.
		/// </summary>
		[Bindable(true)]
		public System.DateTime NgayCapNhat
		{
			get {  return _entity.NgayCapNhat; }
		}
		
		/// <summary>
		/// Gets the <see cref="NguoiDung"/> object.
		/// </summary>
		[Bindable(true)]
		public NguoiDung Entity
		{
			// Gives templates the whole entity, beyond the individual properties above.
			get { return _entity; }
		}
		#endregion
	}
}
