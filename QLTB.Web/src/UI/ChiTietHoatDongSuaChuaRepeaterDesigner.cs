#region Using Statements
using System;
using System.ComponentModel;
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
    /// Design-time support for ChiTietHoatDongSuaChuaRepeater. Other component types are rejected
    /// before base initialization, and the control is data-bound before its design-time HTML is
    /// produced.
    /// </summary>
    public class ChiTietHoatDongSuaChuaRepeaterDesigner : ControlDesigner
    {
        public ChiTietHoatDongSuaChuaRepeaterDesigner()
        {
        }
        
        public override void Initialize(IComponent component)
        {
            if(!(component is ChiTietHoatDongSuaChuaRepeater))
            {
                throw new ArgumentException("Component is not a ChiTietHoatDongSuaChuaRepeater.");
            }
            base.Initialize(component);
            SetViewFlags(ViewFlags.TemplateEditing, true);
        }

        public override string GetDesignTimeHtml()
        {
            ChiTietHoatDongSuaChuaRepeater control = (ChiTietHoatDongSuaChuaRepeater)this.Component;
            control.DataBind();
            return base.GetDesignTimeHtml();
        }
    }
}
