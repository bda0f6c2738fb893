/*
 * Maintains the QuyenCanBo catalog on one page: a grid filled through the QuyenCanBo_GetPaged
 * procedure, a name text box, and the hidden field H_CatalogId holding the key being edited, where
 * "0" means a new record. Selecting a row loads it into the form, saving inserts or updates
 * depending on that key, and deleting removes a row. After each change Bind_Data reloads the page
 * held in Pager1.CurrentIndex, so that index must be current before any rebind.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace QuanLyThietBi.MINONOR_.DanhMuc
{
    public partial class DMQUyenCanBo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                Pager1.CurrentIndex = 1;
                Bind_Data(Pager1.CurrentIndex);
            }
        }

        protected void Bind_Data(int PageNo)
        {
            int totalrow = 0;

            string filter = "1=1";

            

            // Pager pages are 1-based but the procedure takes a zero-based page index, so page 3
            // is requested as 2; table 0 holds the page rows and table 1 the total count.
            DataSet dsPost = DataRepository.Provider.ExecuteDataSet("QuyenCanBo_GetPaged" ,filter, "MaQuyen DESC", PageNo - 1, Pager1.PageSize);
            gridCatalog.DataSource = dsPost.Tables[0];
            gridCatalog.DataBind();
            // If the count table or its row is missing, totalrow stays 0 and the pager is hidden.
            try
            {
                totalrow = Convert.ToInt32(dsPost.Tables[1].Rows[0][0]);
            }
            catch (Exception ex) { }

            Pager1.ItemCount = totalrow;
            // The pager appears only when rows exceed one page: with PageSize 10, 10 rows hide it
            // and 11 show it.
            if (totalrow > Pager1.PageSize)
                Pager1.Visible = true;
            else Pager1.Visible = false;
        }

        

        protected void Pager1_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            try
            {
                int intCurrentIndex = Convert.ToInt32(e.CommandArgument);
                // Stored before rebinding so later saves and deletes reload the page the user
                // moved to.
                Pager1.CurrentIndex = intCurrentIndex;
                Bind_Data(Pager1.CurrentIndex);
            }
            catch (Exception ex)
            {
                _elriLix.App_Code.Common.WriteLog("DMQuyenCanBo.aspx.cs", "Pager1_Command()", ex.ToString());
            }
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            bool ok = false;
            try
            {
                QuyenCanBo quyenCanBo = new QuyenCanBo();
                // A non-numeric key throws here; the catch logs it and reports a failed update.
                quyenCanBo.MaQuyen = Convert.ToInt32(H_CatalogId.Value);
                quyenCanBo.TenQuyen = _elriLix.App_Code.Common.StandardString(txtTen.Text);
                
                if (quyenCanBo.MaQuyen == 0)
                {
                    quyenCanBo.MaQuyen = 0;
                    ok = DataRepository.QuyenCanBoProvider.Insert(quyenCanBo);
                }
                else
                {
                    ok = DataRepository.QuyenCanBoProvider.Update(quyenCanBo);
                }
                if (ok)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật thành công!');", true);
                    Bind_Data(Pager1.CurrentIndex);
                    // Reset rebinds once more and clears the form back to new-record mode, so the
                    // next save inserts.
                    cmdReset_Click(sender, e);
                }
                else
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            catch (Exception ex)
            {
                _elriLix.App_Code.Common.WriteLog("DMQuyenCanBo.aspx.cs", "cmdSave_Click", ex.ToString());
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
        }

        protected void cmdReset_Click(object sender, EventArgs e)
        {
            Bind_Data(Pager1.CurrentIndex);
            txtTen.Text = "";
            H_CatalogId.Value = "0";
        }

        protected void gridCatalog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton imgbttr = (ImageButton)e.Row.FindControl("cmdDelete");
                // Returning false from confirm cancels the postback, so a declined delete never
                // reaches RowCommand.
                imgbttr.Attributes.Add("onclick", "javascript:return " +
                    "confirm('Bạn chắc chắn muốn xóa thông tin này?');");

                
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

                    // Keeping the selected key in the hidden field is what turns the next save
                    // into an update.
                    H_CatalogId.Value = e.CommandArgument.ToString();
                    QuyenCanBo quyenCanBo = DataRepository.QuyenCanBoProvider.GetByMaQuyen(Convert.ToInt32(H_CatalogId.Value));
                    if (quyenCanBo != null)
                    {
                        txtTen.Text = quyenCanBo.TenQuyen;

                        Bind_Data(Pager1.CurrentIndex);
                    }
                }
                catch (Exception ex)
                {
                    _elriLix.App_Code.Common.WriteLog("DMQuyenCanBo.aspx.cs", "gridCatalog_RowCommand - Select", ex.ToString());
                }
            }
            // The grid raises RowDeleting after this command, and gridCatalog_RowDeleting handles
            // it by rebinding and clearing the form.
            if (e.CommandName == "Delete")
            {
                try
                {
                    int id = Convert.ToInt32(e.CommandArgument.ToString());

                    bool ok = DataRepository.QuyenCanBoProvider.Delete(id);
                    if (!ok)
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Xóa thành công!');", true);
                    Bind_Data(Pager1.CurrentIndex);
                }
                catch (Exception ex)
                {
                    _elriLix.App_Code.Common.WriteLog("DMQuyenCanBo.aspx.cs", "gridCatalog_RowCommand - Delete", ex.ToString());
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                }
            }
        }

        /// <summary>
        /// GridView raises this event for a command named Delete and throws if no handler is
        /// attached; it also clears the form so a deleted key is not left in H_CatalogId.
        /// </summary>
        protected void gridCatalog_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            Bind_Data(Pager1.CurrentIndex);
            txtTen.Text = "";
            H_CatalogId.Value = "0";
        }
    }
}
