/*
 * Creates or edits a timetable entry (ThoiKhoaBieu) made of a course section, a room, a start date
 * and a period range. On first load the room dropdown is filled. When the query string carries id,
 * the entry is loaded into the form and its id is kept in H_CatalogId. Saving checks that the
 * course section exists, rebuilds the entity from the form, then inserts when the hidden id is 0
 * and updates otherwise. The up/down buttons adjust the period text boxes on the server and keep
 * the end period tied to the start.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using _elriLix.App_Code;
using QLTB.Data;
using QLTB.Entities;

namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class CNThoiKhoaBieu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCatalog.BindPhongHoc(cboPhong);
                // Without an id query value, nothing is loaded and the hidden id is left
                // unchanged.
                if (Request.QueryString["id"] != null)
                {
                    H_CatalogId.Value = Request.QueryString["id"].ToString();
                    // Convert.ToInt32 throws on a non-numeric id value.
                    BindData1(Convert.ToInt32(H_CatalogId.Value));
                }
            }
        }

        protected void BindData1(int Id)
        {
            ThoiKhoaBieu entity = DataRepository.ThoiKhoaBieuProvider.GetByMaTkb(Id);
            // An unknown id leaves the form blank rather than failing.
            if (entity == null)
                return;
            txtMaLopHP.Text = entity.MaLopHp;
            // Dates are shown as dd/MM/yyyy, the same format cmdSave_OnClick parses back with
            // ParseExact.
            txtThoiGian.Text = entity.ThoiGianBatDau.ToString("dd/MM/yyyy");
            txtTuTiet.Text = entity.TuTiet.ToString();
            txtDenTiet.Text = entity.DenTiet.ToString();
            // Setting SelectedValue relies on the dropdown having been filled just before, in
            // Page_Load.
            cboPhong.SelectedValue = entity.MaPhong.ToString();
        }

        protected void cmdBack_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/MINONOR_/QuanTri/QLThoiKhoaBieu.aspx");
        }

        protected void cmdSave_OnClick(object sender, EventArgs e)
        {
            bool result = false;
            try
            {
                // The course section code must already exist. Otherwise only an alert is shown and
                // nothing is saved.
                if (DataRepository.LopHocPhanProvider.GetByMaLopHp(txtMaLopHP.Text) == null)
                {
                    ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "Thất Bại", Constant.LOPHOCPHAN_KHONGTONTAI, true);
                }
                else
                {
                    ThoiKhoaBieu entity = new ThoiKhoaBieu();

                    // A hidden id of 0 means insert, and any other value updates that row.
                    // Non-numeric period text throws here and is reported through the catch block.
                    entity.MaTkb = Convert.ToInt32(H_CatalogId.Value);
                    entity.TuTiet = Convert.ToInt32(txtTuTiet.Text);
                    entity.DenTiet = Convert.ToInt32(txtDenTiet.Text);
                    entity.MaPhong = Convert.ToInt32(cboPhong.SelectedValue);

                    entity.MaLopHp = txtMaLopHP.Text;                
                    // Common.StandardString is applied first, then the text must match dd/MM/yyyy
                    // exactly, with two-digit day and month.
                    entity.ThoiGianBatDau = DateTime.ParseExact(Common.StandardString(txtThoiGian.Text), "dd/MM/yyyy", CultureInfo.InvariantCulture);    
                
                    if (entity.MaTkb == 0)
                    {
                        result = DataRepository.ThoiKhoaBieuProvider.Insert(entity);
                    }
                    else
                    {
                        // The entity is built fresh rather than loaded, so it is marked Changed
                        // before Update.
                        entity.EntityState = EntityState.Changed;
                        result = DataRepository.ThoiKhoaBieuProvider.Update(entity);
                    }
                
                    if (result == false)
                    {
                        ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "Thất Bại", Constant.CAPNHAT_THATBAI, true);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "Thành Công", Constant.CAPNHAT_THANHCONG, true);
                        // A client-side redirect is used, so the navigation runs after the success
                        // alert registered just above it.
                        RedirectTo("~/MINONOR_/QuanTri/QLThoiKhoaBieu.aspx");
                        H_CatalogId.Value = entity.MaTkb.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.WriteLog("CNThoiKhoaBieu.aspx.cs", "cmdLuu_Click", ex.ToString());
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "Thất Bại", Constant.CAPNHAT_THATBAI, true);
            }
        }
        void RedirectTo(string url)
        {
            // ResolveClientUrl turns the ~ path into one the browser can use from this page inside
            // the script.
            string resolvedUrl = this.Page.ResolveClientUrl(url);
            string script = string.Format("window.location = '{0}';", resolvedUrl);
            ScriptManager.RegisterStartupScript(this, typeof(Page), "RedirectTo", script, true);
        }

        protected void cmdTuUp_OnClick(object sender, EventArgs e)
        {
            // Raising the start period also resets the end to start + 1. For example, start 3 and
            // end 7 become start 4 and end 5.
            txtTuTiet.Text = (Convert.ToInt32(txtTuTiet.Text) + 1).ToString();
            txtDenTiet.Text = (Convert.ToInt32(txtTuTiet.Text) + 1).ToString();
        }

        protected void cmdTuDown_OnClick(object sender, EventArgs e)
        {
            // The start period stops at 0, and lowering it also resets the end to the new start +
            // 1.
            if (Convert.ToInt32(txtTuTiet.Text) == 0)
                return;
            txtTuTiet.Text = (Convert.ToInt32(txtTuTiet.Text) - 1).ToString();
            txtDenTiet.Text = (Convert.ToInt32(txtTuTiet.Text) + 1).ToString();
        }

        protected void cmdDenUp_OnClick(object sender, EventArgs e)
        {
            txtDenTiet.Text = (Convert.ToInt32(txtDenTiet.Text) + 1).ToString();
        }

        protected void cmdDenDown_OnClick(object sender, EventArgs e)
        {
            // The end period stops at 0.
            if (Convert.ToInt32(txtDenTiet.Text) == 0)
                return;
            // The end is lowered only while it is above the start, so this button never takes the
            // end below the start.
            if (Convert.ToInt32(txtDenTiet.Text) > Convert.ToInt32(txtTuTiet.Text))
                txtDenTiet.Text = (Convert.ToInt32(txtDenTiet.Text) - 1).ToString();
        }

    }
}
