#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using QLTB.Entities;

#endregion

namespace QLTB.Web.UI
{
	/// <summary>
	/// Define the Designer class for the BangDiemRepeater.
	/// </summary>
	public class BangDiemRepeaterDesigner : System.Web.UI.Design.ControlDesigner
	{
		/// <summary>
		/// Default constructor for BangDiemRepeaterDesigner.
		/// </summary>
		public BangDiemRepeaterDesigner()
		{
		}

		/// <summary>
		/// Initialize the designer.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			// Rejects any other component, since GetDesignTimeHtml casts Component to
			// BangDiemRepeater.
			if( !( component is BangDiemRepeater ))
			{
				throw new ArgumentException( "Component is not a BangDiemRepeater." );
			}
			base.Initialize( component );
			// Turns on template editing so the header, item and other templates can be edited at
			// design time.
			SetViewFlags(ViewFlags.TemplateEditing, true);
		}
		
		/// <summary>
		/// Gets the design-time HTML.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			BangDiemRepeater ctl = (BangDiemRepeater) this.Component;
			// Binds first so the design-time output includes the instantiated templates.
			ctl.DataBind();
			
			return base.GetDesignTimeHtml();
		}
	}

	/// <summary>
	/// Represents the strong-typed DataBound WebControls control for BangDiem entity.
	/// </summary>
	[ToolboxData("<{0}:BangDiemRepeater runat=\"server\"></{0}:BangDiemRepeater>")]
	[ParseChildren(true)]
	[Designer(typeof(BangDiemRepeaterDesigner))]
	public class BangDiemRepeater : CompositeDataBoundControl, INamingContainer
	{
		private ITemplate m_headerTemplate;

		private ITemplate m_itemTemplate;

		private ITemplate m_seperatorTemplate;

		private ITemplate m_altenateItemTemplate;

		private ITemplate m_footerTemplate;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemRepeater"/> class.
		/// </summary>
		public BangDiemRepeater()
		{
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// A collection of child controls.
		/// </summary>
		public override ControlCollection Controls
		{
			get
			{
				// Ensures children exist before anyone reads or adds to the collection.
				EnsureChildControls();
				return base.Controls;
			}
		}

		/// <summary>
		/// Gets or sets the HeaderTemplate.
		/// </summary>
		[
		PersistenceMode(System.Web.UI.PersistenceMode.InnerDefaultProperty),
		TemplateContainer(typeof(BangDiemItem)),
		Browsable(false)
		]
		public ITemplate HeaderTemplate
		{
			get {return m_headerTemplate;}
			set	{m_headerTemplate = value;}
		}

		/// <summary>
		/// Gets or sets the ItemTemplate.
		/// </summary>
		[
		TemplateContainer(typeof(BangDiemItem)),
		Browsable(false),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerDefaultProperty)
		]
		public ITemplate ItemTemplate
		{
			get {return m_itemTemplate;}
			set	{m_itemTemplate = value;}
		}

		/// <summary>
		/// Gets or sets the SeperatorTemplate.
		/// </summary>
		[
		Browsable(false),
		TemplateContainer(typeof(BangDiemItem)),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerDefaultProperty)
		]
		public ITemplate SeperatorTemplate
		{
			get {return m_seperatorTemplate;}
			set	{m_seperatorTemplate = value;}
		}

		/// <summary>
		/// Gets or sets the AlternatingItemTemplate.
		/// </summary>
		[
		TemplateContainer(typeof(BangDiemItem)),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerDefaultProperty),
		Browsable(false)
		]
		public ITemplate AlternatingItemTemplate
		{
			get {return m_altenateItemTemplate;}
			set	{m_altenateItemTemplate = value;}
		}

		/// <summary>
		/// Gets or sets the FooterTemplate.
		/// </summary>
		[
		TemplateContainer(typeof(BangDiemItem)),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerDefaultProperty),
		Browsable(false)
		]
		public ITemplate FooterTemplate
		{
			get {return m_footerTemplate;}
			set	{m_footerTemplate = value;}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Renders the HTML opening tag of the control to the specified writer.
		/// </summary>
		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			//NOTE:This is required, otherwise the outer tag will render
		}

		/// <summary>
		/// Renders the HTML closing tag of the control into the specified writer.
		/// </summary>
		public override void RenderEndTag(HtmlTextWriter writer)
		{
			//NOTE:This is required, otherwise the outer tag will render
		}

		protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
		{
			int count = 0;

			// Child controls are built while data binding, and rebuilt unbound from the item count
			// on a postback, so controls in the templates raise their events.
			if (dataBinding || dataSource != null)
			{
				//前缀
				if (m_headerTemplate != null)
				{
					Control ctl = new Control();
					this.m_headerTemplate.InstantiateIn(ctl);
					Controls.Add(ctl);
				}

				//明细及分隔符
				if (dataSource != null)
				{
					foreach (object obj in dataSource)
					{
						// An item that is not a BangDiem becomes null, and the item's typed
						// properties will then fail when read.
						BangDiem entity = (obj as BangDiem);
						BangDiemItem c = new BangDiemItem(entity);

						// The separator starts every item after the first, so it falls between items.
						if (this.m_seperatorTemplate != null && count > 0)
						{
							this.m_seperatorTemplate.InstantiateIn(c);
						}

						// Even positions (0, 2, 4...) use ItemTemplate. Odd positions use
						// AlternatingItemTemplate, or ItemTemplate when none is set.
						if (m_itemTemplate != null && ( count % 2 == 0 ))
						{
							m_itemTemplate.InstantiateIn(c);
						}
						else
						{
							if (m_altenateItemTemplate != null)
							{
								m_altenateItemTemplate.InstantiateIn(c);
							}
							else if (m_itemTemplate != null)
							{

								m_itemTemplate.InstantiateIn(c);

							}
							else
							{
								//Do nothing
							}
						}
						
						this.Controls.Add(c);
						// Each item is bound after it is added, so data-binding expressions in the
						// template resolve against that item's entity.
						if (dataBinding)
							c.DataBind();

						count++;
					}
				}

				//后缀
				if (m_footerTemplate != null)
				{
					Control ctl = new Control();
					this.m_footerTemplate.InstantiateIn(ctl);
					this.Controls.Add(ctl);
				}
			}

			// The returned count is the number of data rows, not counting the header and footer.
			return count;
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Rebinding on every PreRender rebuilds the rows on each request, postbacks included.
			base.DataBind();
			base.OnPreRender(e);
		}

		/// <summary>
		/// Returns output when in design mode.
		/// </summary>
		internal string RenderAtDesignTime()
		{
			return "Designer currently not implemented";
		}
		#endregion
	}
	#region BangDiemItem Class
	
	[ToolboxItem(false)]
	public class BangDiemItem : Control, INamingContainer
	{
		private BangDiem _entity;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemItem"/> class.
		/// </summary>
		public BangDiemItem()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemItem"/> class.
		/// </summary>
		public BangDiemItem(BangDiem entity)
		{
			this._entity = entity;
		}

		#endregion

		#region Public Properties 

		[Bindable(true)]
		public System.Int32 Id
		{
			// These getters cast to BangDiemBase and read the entity directly, so an item built
			// with the parameterless constructor throws on access.
			get {return ((BangDiemBase) _entity).Id;}
		}

		[Bindable(true)]
		public System.String MaLopHp
		{
			get {return ((BangDiemBase) _entity).MaLopHp;}
		}

		[Bindable(true)]
		public System.String MaSinhVien
		{
			get {return ((BangDiemBase) _entity).MaSinhVien;}
		}

		[Bindable(true)]
		public System.String Diem1
		{
			get {return ((BangDiemBase) _entity).Diem1;}
		}

		[Bindable(true)]
		public System.String Diem2
		{
			get {return ((BangDiemBase) _entity).Diem2;}
		}

		[Bindable(true)]
		public System.String Diem3
		{
			get {return ((BangDiemBase) _entity).Diem3;}
		}

		[Bindable(true)]
		public System.String Diem4
		{
			get {return ((BangDiemBase) _entity).Diem4;}
		}

		[Bindable(true)]
		public System.String Diem5
		{
			get {return ((BangDiemBase) _entity).Diem5;}
		}

		[Bindable(true)]
		public System.String DiemTkhp
		{
			get {return ((BangDiemBase) _entity).DiemTkhp;}
		}

		[Bindable(true)]
		public System.String DiemChu
		{
			get {return ((BangDiemBase) _entity).DiemChu;}
		}

		[Bindable(true)]
		public System.DateTime NgayCapNhat
		{
			get {return ((BangDiemBase) _entity).NgayCapNhat;}
		}

		[Bindable(true)]
		public BangDiem Entity
		{
			get {return _entity;}
		}
		
		#endregion
	}
	#endregion
}
