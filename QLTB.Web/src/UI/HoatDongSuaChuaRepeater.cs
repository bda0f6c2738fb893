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
    /// Design-time host for HoatDongSuaChuaRepeater. It enables template editing for the header,
    /// item, separator, alternating and footer templates.
    /// </summary>
    public class HoatDongSuaChuaRepeaterDesigner : ControlDesigner
    {
        public HoatDongSuaChuaRepeaterDesigner()
        {
        }
        
        public override void Initialize(IComponent component)
        {
            // Validated before base.Initialize, so a designer is never attached to another control
            // type.
            if(!(component is HoatDongSuaChuaRepeater))
            {
                throw new ArgumentException("Component is not a HoatDongSuaChuaRepeater.");
            }
            base.Initialize(component);
            SetViewFlags(ViewFlags.TemplateEditing, true);
        }

        public override string GetDesignTimeHtml()
        {
            HoatDongSuaChuaRepeater control = (HoatDongSuaChuaRepeater)this.Component;
            // Binding before base.GetDesignTimeHtml makes the designer render the instantiated
            // templates.
            control.DataBind();
            return base.GetDesignTimeHtml();
        }
    }

    /// <summary>
    /// A Microsoft ASP.NET 4.0 Server control.
    /// </summary>
    [ParseChildren(true)]
    [ToolboxData("<{0}:HoatDongSuaChuaRepeater runat=\"server\"></{0}:HoatDongSuaChuaRepeater>")]
    [Designer(typeof(HoatDongSuaChuaRepeaterDesigner))]
    public class HoatDongSuaChuaRepeater : CompositeDataBoundControl, INamingContainer
    {
        ITemplate m_headerTemplate;
        ITemplate m_itemTemplate;
        ITemplate m_seperatorTemplate;
        ITemplate m_altenateItemTemplate;
        ITemplate m_footerTemplate;
        
        public HoatDongSuaChuaRepeater() { }

        public override ControlCollection Controls
        {
            get
            {
                // Reading Controls triggers child creation first.
                EnsureChildControls();
                return base.Controls;
            }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(HoatDongSuaChuaItem))]
        [Browsable(false)]
        public ITemplate HeaderTemplate
        {
            get { return m_headerTemplate; }
            set { m_headerTemplate = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(HoatDongSuaChuaItem))]
        [Browsable(false)]
        public ITemplate ItemTemplate
        {
            get { return m_itemTemplate; }
            set { m_itemTemplate = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(HoatDongSuaChuaItem))]
        [Browsable(false)]
        public ITemplate SeperatorTemplate
        {
            get { return m_seperatorTemplate; }
            set { m_seperatorTemplate = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(HoatDongSuaChuaItem))]
        [Browsable(false)]
        public ITemplate AlternatingItemTemplate
        {
            get { return m_altenateItemTemplate; }
            set { m_altenateItemTemplate = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [TemplateContainer(typeof(HoatDongSuaChuaItem))]
        [Browsable(false)]
        public ITemplate FooterTemplate
        {
            get { return m_footerTemplate; }
            set { m_footerTemplate = value; }
        }

        /// <summary>
        /// Both render overrides drop the wrapping element, so properties such as CssClass or ID
        /// set on the repeater itself do not appear in the output.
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
        /// Items are created and bound when dataBinding is true, and created unbound from the item
        /// count on a postback (dataBinding false). A null data source yields no items and a count
        /// of 0.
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
                    // This plain Control container is not an INamingContainer and not a
                    // HoatDongSuaChuaItem, so header and footer templates have no entity fields to
                    // bind.
                    Control header = new Control();
                    m_headerTemplate.InstantiateIn(header);
                    Controls.Add(header);
                }

                //
                // Process each data item
                //
				HoatDongSuaChuaItem item;
				HoatDongSuaChua entity;

				if (dataSource != null)
				{
					// iterate through rows in datasource
					foreach (object dataItem in dataSource)
					{
						// The "as" cast turns a non-HoatDongSuaChua item into a null entity. The
						// item is still created and added, but its properties throw when read.
						entity = dataItem as HoatDongSuaChua;
						item = new HoatDongSuaChuaItem(entity);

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
							// Reached for even indices (0, 2, 4) only while ItemTemplate is set.
							// Otherwise every row goes to the else branch.
							m_itemTemplate.InstantiateIn(item);
						}
						else
						{
							// For odd rows, or every row when ItemTemplate is null,
							// AlternatingItemTemplate is used first and ItemTemplate second.
							// Example: with only AlternatingItemTemplate set, all rows use it.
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
						
						// Counts every data item, including rows left empty. This value drives the
						// odd/even choice and is the return value.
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
    
        // Override OnPreRender to bind the HoatDongSuaChuaRepeater's child controls - in this case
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
    public class HoatDongSuaChuaItem : Control, INamingContainer
    {
        /// <summary>
        /// Every bindable property dereferences _entity directly. An item built with the
        /// parameterless constructor, or from a null entity, throws on any read except Entity.
        /// </summary>
        HoatDongSuaChua _entity;

        public HoatDongSuaChuaItem() { }

        public HoatDongSuaChuaItem(HoatDongSuaChua entity)
        {
			_entity = entity;
        }

		[Bindable(true)]
		public int MaHoatDongSuaChua
		{
			get { return _entity.MaHoatDongSuaChua; }
		}

		[Bindable(true)]
		public int MaThietBi
		{
			get { return _entity.MaThietBi; }
		}

		[Bindable(true)]
		public int MaLoaiTinhTrang
		{
			get { return _entity.MaLoaiTinhTrang; }
		}

		[Bindable(true)]
		public bool TrangThai
		{
			get { return _entity.TrangThai; }
		}

		[Bindable(true)]
		public DateTime NgayCapNhat
		{
			get { return _entity.NgayCapNhat; }
		}

		[Bindable(true)]
		public string GhiChu
		{
			get { return _entity.GhiChu; }
		}

		[Bindable(true)]
		public string MaCanBo
		{
			get { return _entity.MaCanBo; }
		}

		[Bindable(true)]
		public HoatDongSuaChua Entity
		{
			get { return _entity; }
		}
    }
}
