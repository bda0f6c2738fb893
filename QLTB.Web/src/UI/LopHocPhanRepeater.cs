#region Using Statements
using System;
using System.ComponentModel;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using QLTB.Entities;
#endregion

namespace QLTB.Web.UI
{
    /// <summary>
    /// Design-time host for LopHocPhanRepeater. Template editing is switched on so the five
    /// templates can be edited in the designer.
    /// </summary>
    public class LopHocPhanRepeaterDesigner : ControlDesigner
    {
        public LopHocPhanRepeaterDesigner()
        {
        }
        
        public override void Initialize(IComponent component)
        {
            // Checked before base.Initialize, so any other component type is rejected with
            // ArgumentException.
            if(!(component is LopHocPhanRepeater))
            {
                throw new ArgumentException("Component is not a LopHocPhanRepeater.");
            }
            base.Initialize(component);
            SetViewFlags(ViewFlags.TemplateEditing, true);
        }

        public override string GetDesignTimeHtml()
        {
            LopHocPhanRepeater control = (LopHocPhanRepeater)this.Component;
            // Binds first so the HTML from the base designer reflects the templates.
            control.DataBind();
            return base.GetDesignTimeHtml();
        }
    }

    /// <summary>
    /// A Microsoft ASP.NET 4.0 Server control.
    /// </summary>
    [ParseChildren(true)]
    [ToolboxData("<{0}:LopHocPhanRepeater runat=\"server\"></{0}:LopHocPhanRepeater>")]
    [Designer(typeof(LopHocPhanRepeaterDesigner))]
    public class LopHocPhanRepeater : CompositeDataBoundControl, INamingContainer
    {
        ITemplate m_headerTemplate;
        ITemplate m_itemTemplate;
        ITemplate m_seperatorTemplate;
        ITemplate m_altenateItemTemplate;
        ITemplate m_footerTemplate;
        
        public LopHocPhanRepeater() { }

        public override ControlCollection Controls
        {
            get
            {
                EnsureChildControls();
                return base.Controls;
            }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(LopHocPhanItem))]
        [Browsable(false)]
        public ITemplate HeaderTemplate
        {
            get { return m_headerTemplate; }
            set { m_headerTemplate = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(LopHocPhanItem))]
        [Browsable(false)]
        public ITemplate ItemTemplate
        {
            get { return m_itemTemplate; }
            set { m_itemTemplate = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(LopHocPhanItem))]
        [Browsable(false)]
        public ITemplate SeperatorTemplate
        {
            get { return m_seperatorTemplate; }
            set { m_seperatorTemplate = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(LopHocPhanItem))]
        [Browsable(false)]
        public ITemplate AlternatingItemTemplate
        {
            get { return m_altenateItemTemplate; }
            set { m_altenateItemTemplate = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(LopHocPhanItem))]
        [Browsable(false)]
        public ITemplate FooterTemplate
        {
            get { return m_footerTemplate; }
            set { m_footerTemplate = value; }
        }

        /// <summary>
        /// With no outer element, attributes set on the control itself, such as ID or CssClass, are
        /// never written. Output is only the template markup.
        /// </summary>
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            // Suppress the outer tag
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            // Suppress the outer tag
        }

        /// <summary>
        /// Children are built while binding, and rebuilt unbound from the item count on a postback
        /// (dataBinding false). The count covers data items only, not the header or footer.
        /// </summary>
        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            int iCount = 0;

            if (dataBinding || dataSource != null)
            {
                //
                // Add header
                //
                if (m_headerTemplate != null)
                {
                    // The header and footer go into a plain Control, not a LopHocPhanItem, so
                    // their templates get no entity fields through Container.
                    Control header = new Control();
                    m_headerTemplate.InstantiateIn(header);
                    Controls.Add(header);
                }

                //
                // Process each data item
                //
				LopHocPhanItem item;
				LopHocPhan entity;

				if (dataSource != null)
				{
					// iterate through rows in datasource
					foreach (object dataItem in dataSource)
					{
						// A data item that is not a LopHocPhan gives a null entity. The item is
						// still added, and its field properties throw when read.
						entity = dataItem as LopHocPhan;
						item = new LopHocPhanItem(entity);

						// Add Seperator, if specified, at the start of every item after the first,
						// so it falls between rows.
						if (m_seperatorTemplate != null && iCount > 0)
						{
							m_seperatorTemplate.InstantiateIn(item);
						}

						//
						// Apply template dependent on item type
						//
						if (m_itemTemplate != null && ((iCount % 2) == 0))
						{
							// Even indices (0, 2, 4) use ItemTemplate. With ItemTemplate null,
							// every index takes the else branch.
							m_itemTemplate.InstantiateIn(item);
						}
						else
						{
							// Odd indices prefer AlternatingItemTemplate and fall back to
							// ItemTemplate. With neither set, the item is added empty but still
							// counted.
							if (m_altenateItemTemplate != null)
							{
								m_altenateItemTemplate.InstantiateIn(item);
							}
							else if (m_itemTemplate != null)
							{
								m_itemTemplate.InstantiateIn(item);
							}
							else
							{
								// ignore
							}
						}

						// 
						// Add 'compiled' item into collection
						//
						Controls.Add(item);

						// Ensure DataBind called so that databinding in the template will 
						// evaluate
						if (dataBinding)
							item.DataBind();
						
						// Incremented even when no template applied, so alternation follows data
						// position.
						iCount++;
					}
				}

				//
				// Add footer
				//
				if (m_footerTemplate != null)
				{
					Control footer = new Control();
					m_footerTemplate.InstantiateIn(footer);
					Controls.Add(footer);
				}
            }

			return iCount;
        }
    
        // Override OnPreRender to bind the LopHocPhanRepeater's child controls - in this case
        // the header, item, and footer templates.
        protected override void OnPreRender(EventArgs e)
        {
            // Must call DataBind to get child controls to bind.
            base.DataBind();
            base.OnPreRender(e);
        }

        internal string RenderAtDesignTime()
        {
            return "Designer currently not implemented";
        }
    }

    [ToolboxItem(false)]
    public class LopHocPhanItem : Control, INamingContainer
    {
        /// <summary>
        /// Template container for one row. The field properties read _entity without a null check,
        /// so an item from the parameterless constructor throws when they are bound.
        /// </summary>
        LopHocPhan _entity;

        public LopHocPhanItem() { }

        public LopHocPhanItem(LopHocPhan entity)
        {
			_entity = entity;
        }

		[Bindable(true)]
		public string MaLopHp
		{
			get { return _entity.MaLopHp; }
		}

		[Bindable(true)]
		public string TenLopHp
		{
			get { return _entity.TenLopHp; }
		}

		[Bindable(true)]
		public string MaCanBo
		{
			get { return _entity.MaCanBo; }
		}

		[Bindable(true)]
		public LopHocPhan Entity
		{
			get { return _entity; }
		}
    }
}
