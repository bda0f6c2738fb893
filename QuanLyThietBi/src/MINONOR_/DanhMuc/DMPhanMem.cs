/*
 * Maintains the PhanMem catalog, with a paged grid listing records and a form that adds or edits
 * one. H_CatalogId carries the record being edited between postbacks, and "0" means a new record.
 * Select fills the form and sets that id, save inserts or updates according to it, and reset
 * clears the form and restores "0". Each save, select and delete ends by rebinding the current
 * grid page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using _elriLix.App_Code;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QuanLyThietBi.MINONOR_.DanhMuc
{
    public class DMPhanMem : System.Web.UI.Page
    {
        protected System.Web.UI.UpdatePanel upPanel1;
        protected System.Web.UI.WebControls.HiddenField H_CatalogId;
        protected System.Web.UI.WebControls.TextBox txtTen;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtDungLuong;
        protected System.Web.UI.WebControls.TextBox txtDuongDan;
        protected System.Web.UI.WebControls.TextBox txtGhiChu;
        protected System.Web.UI.WebControls.Button cmdSave;
        protected System.Web.UI.WebControls.GridView gridCatalog;
        protected CutePager.Pager Pager1;
        protected System.Web.UI.UpdateProgress UpdateProgress2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Pager1.CurrentIndex = 1;
                Bind_Data(Pager1.CurrentIndex);
            }
        }
        protected void Bind_Data(int PageNo)
        {
            int total = 0;
            // The 1=1 condition matches every row, so all records are listed, highest MaPhanMem
            // first.
            string sqlWhere = "1=1";
            // The pager's 1-based page number becomes a 0-based index: page 2 asks for index 1.
            System.Data.DataSet ds = DataRepository.Provider.ExecuteDataSet("PhanMem_GetPaged", sqlWhere, "MaPhanMem DESC", PageNo - 1, Pager1.PageSize);
            gridCatalog.DataSource = ds.Tables[0];
            gridCatalog.DataBind();
            try
            {
                // If the count table is missing, total stays 0 and the pager hides.
                total = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
            }
            catch (Exception) { }
            Pager1.ItemCount = total;
            if (total > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;
        }

        protected void Pager1_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            try
            {
                int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
                Pager1.CurrentIndex = currnetPageIndx;
                Bind_Data(Pager1.CurrentIndex);
            }
            catch (Exception ex)
            {
                // A non-numeric CommandArgument lands here and is only logged; the grid keeps the
                // page it had.
                Common.WriteLog("DMPhanMem.aspx.cs", "Pager1_Command()", ex.ToString());
            }
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            bool result = false;
            try
            {
                QLTB.Entities.PhanMem obj = new QLTB.Entities.PhanMem();
                // Convert.ToInt32 throws on a non-numeric hidden value, which the catch reports as
                // a failed save.
                obj.MaPhanMem = Convert.ToInt32(H_CatalogId.Value);
                obj.TenPhanMem = txtTen.Text;               
                obj.DungLuong = txtDungLuong.Text;
                obj.DuongDan = txtDuongDan.Text;
                obj.GhiChu = txtGhiChu.Text;
                // A hidden value of "0" means no row is selected, so the form data is inserted;
                // any other value updates the record with that id.
                if (H_CatalogId.Value == "0")
                {
                    result = DataRepository.PhanMemProvider.Insert(obj);
                }
                else
                {
                    obj.EntityState = QLTB.Entities.EntityState.Changed;
                    result = DataRepository.PhanMemProvider.Update(obj);
                }
                if (result)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
                    // Reset after success clears the form and sets the hidden id back to "0", so
                    // the next save inserts.
                    cmdReset_Click(sender, e);
                }
                else
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            catch (Exception ex)
            {
                Common.WriteLog("DMPhanMem.aspx.cs", "cmdSave_Click", ex.ToString());
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
        }
        protected void cmdReset_Click(object sender, EventArgs e)
        {            
            Bind_Data(Pager1.CurrentIndex);
            txtTen.Text= "";
            txtDungLuong.Text="";
            txtDuongDan.Text="";
            H_CatalogId.Value = "0";
            txtGhiChu.Text = "";

        }
        protected void gridCatalog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton cmdDelete = (ImageButton)e.Row.FindControl("cmdDelete");
                // Returning the confirm result cancels the click, and with it the Delete postback,
                // when the user declines.
                cmdDelete.Attributes.Add("onclick", "javascript:return confirm('Bạn chắc chắn muốn xóa thông tin này?');");

                // Rows highlight on hover and return to white on mouse out.
                e.Row.Attributes["onmouseover"] = "this.style.cursor='hand';this.style.backgroundColor='WhiteSmoke';";
                e.Row.Attributes["onmouseout"] = "this.style.backgroundColor='White';";
            }
        }
        protected void gridCatalog_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                try
                {
                    // The hidden id is set first; the form fields are filled only when a record is
                    // found for it.
                    H_CatalogId.Value = e.CommandArgument.ToString();
                    QLTB.Entities.PhanMem obj = DataRepository.PhanMemProvider.GetByMaPhanMem(Convert.ToInt32(H_CatalogId.Value));
                    if (obj != null)
                    {
                        txtTen.Text = obj.TenPhanMem;
                        txtGhiChu.Text = obj.GhiChu;
                        txtDuongDan.Text = obj.DuongDan;
                        txtDungLuong.Text = obj.DungLuong;
                        Bind_Data(Pager1.CurrentIndex);
                    }
                }
                catch (Exception ex)
                {
                    Common.WriteLog("DMPhanMem.aspx.cs", "gridCatalog_RowCommand - Select", ex.ToString());
                }
            }
            if (e.CommandName == "Delete")
            {
                try
                {
                    string catalogId = e.CommandArgument.ToString();
                    bool result = DataRepository.PhanMemProvider.Delete(Convert.ToInt32(catalogId));
                    if (!result)
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Xóa thành công!');", true);
                    // The grid is rebound after either outcome so it reflects the current rows.
                    Bind_Data(Pager1.CurrentIndex);

                }
                catch (Exception ex)
                {
                    Common.WriteLog("DMPhanMem.aspx.cs", "gridCatalog_RowCommand - Delete", ex.ToString());
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                }
            }
        }
        protected void gridCatalog_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The grid raises this after a Delete command; handling it clears the form and
            // rebinds, so a record loaded for editing does not stay in the form after a delete.
            cmdReset_Click(sender, e);
        }
    }
}
