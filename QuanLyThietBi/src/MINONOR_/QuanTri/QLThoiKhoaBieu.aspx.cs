/*
 * Lists ThoiKhoaBieu rows page by page through the ThoiKhoaBieu_GetPaged procedure, optionally
 * narrowed by a keyword matched against MaLopHP. Selecting a row navigates to CNThoiKhoaBieu.aspx
 * with the key in the Id query value. Deleting removes the row and reloads the current page, and a
 * new search restarts at page 1. Pager2.CurrentIndex is 1-based and becomes the procedure's
 * zero-based index in Bind_Data1.
 */
using System;
using System.Web;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLThoiKhoaBieu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                Pager2.CurrentIndex = 1;
                Bind_Data1(Pager2.CurrentIndex);
            }
        }
        protected void Bind_Data1(int PageNo)
        {
            int totalrow = 0;

            string filter = "1=1";
            // An empty keyword leaves the filter at 1=1, which matches every row.
            if (txtTuKhoa.Text != "")
            {
                // Substring match on MaLopHP; each single quote is doubled so it stays inside the
                // SQL literal, e.g. ab'c becomes like '%ab''c%'.
                filter += " and MaLopHP like '%" + txtTuKhoa.Text.Replace("'", "''") + "%'";
            }


            DataSet dsPost = DataRepository.Provider.ExecuteDataSet("ThoiKhoaBieu_GetPaged", filter, "MaTKB DESC", PageNo - 1, Pager2.PageSize);
            grvChuyenMuc.DataSource = dsPost.Tables[0];
            grvChuyenMuc.DataBind();
            // A missing count table leaves totalrow at 0, which hides the pager.
            try
            {
                totalrow = Convert.ToInt32(dsPost.Tables[1].Rows[0][0]);
            }
            catch (Exception ex) { }

            Pager2.ItemCount = totalrow;
            // Shown only when rows exceed one page, e.g. 11 rows with PageSize 10.
            if (totalrow > Pager2.PageSize)
                Pager2.Visible = true;
            else Pager2.Visible = false;
        }

        protected void Pager2_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            int intCurrentIndex = Convert.ToInt32(e.CommandArgument);
            Pager2.CurrentIndex = intCurrentIndex;
            Bind_Data1(intCurrentIndex);
        }

        protected void gridCatalog2_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int id = Convert.ToInt32(e.CommandArgument.ToString());
                // Editing happens on the separate CNThoiKhoaBieu page, which receives the key in
                // Id.
                Response.Redirect("~/MINONOR_/QuanTri/CNThoiKhoaBieu.aspx?Id=" + id);
            }
            if (e.CommandName == "Delete")
            {
                try
                {
                    int id = Convert.ToInt32(e.CommandArgument.ToString());

                    bool ok = DataRepository.ThoiKhoaBieuProvider.Delete(id);
                    if (!ok)
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Xóa thành công!');", true);
                    Bind_Data1(Pager2.CurrentIndex);
                }
                catch (Exception ex)
                {
                    _elriLix.App_Code.Common.WriteLog("QLThoiKhoaBieu.aspx.cs", "gridCatalog_RowCommand - Delete", ex.ToString());
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                }
            }
        }

        protected void gridCatalog2_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // GridView raises this for the Delete command and throws if it is unhandled; the
            // deletion itself happens in RowCommand.
            Bind_Data1(Pager2.CurrentIndex);
        }

        protected void cmdTimKiem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new keyword can yield fewer pages, so the search always restarts at page 1.
                Pager2.CurrentIndex = 1;
                Bind_Data1(Pager2.CurrentIndex);
            }
            catch (Exception ex)
            {
                _elriLix.App_Code.Common.WriteLog("MINONOR_/QuanTri/QLThoiKhoaBieu.aspx.cs", "cmdTimKiem_Click", ex.ToString());
            }
        }

        protected void gridCatalog2_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    e.Row.Attributes["onmouseover"] = "this.style.cursor='hand';this.style.backgroundColor='WhiteSmoke';";
                    e.Row.Attributes["onmouseout"] = "this.style.backgroundColor='White';";
                }
            }
            catch (Exception ex)
            {
                _elriLix.App_Code.Common.WriteLog("MINONOR_/QuanTri/QLThoiKhoaBieu.aspx.cs", "gridCatalog_RowDataBound", ex.ToString());
            }
        }

        public string GetTenPhong(object ob)
        {
            string strid = ob.ToString();
            // An empty key and a room that is not found both yield an empty string.
            if (strid != "")
            {
                PhongHoc tt = DataRepository.PhongHocProvider.GetByMaPhong(Convert.ToInt32(strid));
                if (tt != null)
                {
                    return tt.TenPhong;
                }
            }

            return "";

        }

    }
}
