/*
 * Lists KieuSapXep records in a paged grid and edits them through one form. The hidden H_CatalogId
 * holds the id being edited, with "0" meaning a new record. Bind_Data loads one page from a stored
 * procedure and sizes the pager. Selecting a row fills the form, saving inserts or updates, and
 * deleting removes the row, each followed by a rebind of the current page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using QLTB.Data;
using QLTB.Entities;

namespace QuanLyThietBi.MINONOR_.DanhMuc
{
    public partial class DMKieuSapXep : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Pager1.CurrentIndex = 1;
                Bind_Data(Pager1.CurrentIndex);
            }
        }

        /// <summary>
        /// PageNo is 1-based while the procedure takes a 0-based index, hence PageNo - 1. The
        /// second returned table holds the total row count. If it is missing, the error is
        /// swallowed, the count stays 0 and the pager is hidden. The pager shows only when the
        /// total exceeds one page: 25 rows with page size 10 show it, 10 rows do not.
        /// </summary>
        protected void Bind_Data(int PageNo)
        {
            int rowCount = 0;
            string whereClause = "1=1";
            DataSet ds = DataRepository.Provider.ExecuteDataSet("KieuSapXep_GetPaged", whereClause, "MaKieu DESC", PageNo - 1, Pager1.PageSize);

            gridCatalog.DataSource = ds.Tables[0];
            gridCatalog.DataBind();
            try
            {
                rowCount = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
            }
            catch (Exception ex) { }
            Pager1.ItemCount = rowCount;
            if (rowCount > Pager1.PageSize) Pager1.Visible = true;
            else Pager1.Visible = false;
        }

        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            try
            {

                // The argument is the target page number. A non-numeric value is logged and the
                // grid is left as it was.
                int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
                Pager1.CurrentIndex = currnetPageIndx;
                Bind_Data(Pager1.CurrentIndex);

            }
            catch (Exception ex)
            {
                _elriLix.App_Code.Common.WriteLog("DMKieuSapXep.aspx.cs", "Pager1_Command()", ex.ToString());
            }
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            bool result = false;
            try
            {
                KieuSapXep objKieuSapXep = new KieuSapXep();
                // Id 0 leads to Insert and any other value to Update of that record. A non-numeric
                // hidden value throws and ends in the catch block.
                objKieuSapXep.MaKieu = Convert.ToInt32(H_CatalogId.Value);
                // The name is normalized through Common.StandardString before saving.
                objKieuSapXep.TenKieu = _elriLix.App_Code.Common.StandardString(txtTen.Text);
                objKieuSapXep.TrangThai = chkTrangThai.Checked;

                if (objKieuSapXep.MaKieu == 0)
                {
                    objKieuSapXep.MaKieu = 0;
                    result = DataRepository.KieuSapXepProvider.Insert(objKieuSapXep);
                }
                else
                {
                    result = DataRepository.KieuSapXepProvider.Update(objKieuSapXep);
                }
                if (result)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật thành công!');", true);

                    Bind_Data(Pager1.CurrentIndex);
                    cmdReset_Click(sender, e);
                }
                else
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            catch (Exception ex)
            {
                _elriLix.App_Code.Common.WriteLog("DMKieuSapXep.aspx.cs", "cmdSave_Click", ex.ToString());
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
        }

        protected void cmdReset_Click(object sender, EventArgs e)
        {
            // Rebinds first, then clears the form. Setting the hidden id back to "0" makes the
            // next save an insert.
            Bind_Data(Pager1.CurrentIndex);
            txtTen.Text = "";
            chkTrangThai.Checked = false;
            H_CatalogId.Value = "0";
        }

        protected void gridCatalog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton cmdDelete = (ImageButton)e.Row.FindControl("cmdDelete");
                // The confirm returns false on cancel, which stops the delete postback.
                cmdDelete.Attributes.Add("onclick", "javascript:return confirm('Bạn chắc chắn muốn xóa thông tin này?');");

                e.Row.Attributes["onmouseover"] = "this.style.cursor='hand';this.style.backgroundColor='WhiteSmoke';";
                e.Row.Attributes["onmouseout"] = "this.style.backgroundColor='White';";
            }
        }

        protected void gridCatalog_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                try
                {
                    // The hidden field keeps this MaKieu so that a later save updates this record
                    // instead of inserting.
                    H_CatalogId.Value = e.CommandArgument.ToString(); //Get Value(MaKieu) content in table
                    KieuSapXep objKieuSapXep = DataRepository.KieuSapXepProvider.GetByMaKieu(Convert.ToInt32(H_CatalogId.Value));

                    if (objKieuSapXep != null)
                    {
                        txtTen.Text = objKieuSapXep.TenKieu;
                        chkTrangThai.Checked = objKieuSapXep.TrangThai;
                        Bind_Data(Pager1.CurrentIndex);
                    }
                }
                catch (Exception ex1)
                {
                    _elriLix.App_Code.Common.WriteLog("DMKieuSapXep.aspx.cs", "gridCatalog_RowCommand - Select", ex1.ToString());
                }
            }

            
            if (e.CommandName == "Delete")
            {
                try
                {
                    // The argument is the row's integer id. The grid is rebound whether or not the
                    // provider reports success.
                    int _delIntID = Convert.ToInt32(e.CommandArgument.ToString());
                    bool result = DataRepository.KieuSapXepProvider.Delete(_delIntID);

                    if (!result)
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Xóa thành công!');", true);
                    Bind_Data(Pager1.CurrentIndex);
                }
                catch (Exception ex1)
                {
                    _elriLix.App_Code.Common.WriteLog("DMKieuSapXep.aspx.cs", "gridCatalog_RowCommand - Delete", ex1.ToString());
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                }
            }
        }

        /// <summary>
        /// GridView raises RowDeleting after a Delete command and throws if no handler exists, so
        /// this handler is required. It runs after the deletion in gridCatalog_RowCommand and
        /// clears the form.
        /// </summary>
        protected void gridCatalog_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            Bind_Data(Pager1.CurrentIndex);
            txtTen.Text = "";
            chkTrangThai.Checked = false;
            H_CatalogId.Value = "0";
        }
    }
}
