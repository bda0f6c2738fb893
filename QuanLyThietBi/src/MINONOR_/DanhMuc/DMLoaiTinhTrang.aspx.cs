/*
 * Maintains the LoaiTinhTrang catalog with the same grid-and-form pattern. Bind_Data pages the
 * records through a stored procedure, selecting a row loads its name into the form, and save
 * inserts or updates. The hidden field H_CatalogId carries the selected integer key between
 * postbacks, with 0 meaning a new record. Select sets it, and reset, a successful save and
 * RowDeleting return it to 0. Pager1.CurrentIndex is shared, so each rebind stays on the page the
 * user is viewing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using _elriLix.App_Code;
using QLTB.Entities;
using QLTB.Data;

namespace QuanLyThietBi.MINONOR_.DanhMuc
{
    public partial class DMLoaiTinhTrang : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps view state and the user's form input intact
            // on postbacks.
            if (!Page.IsPostBack)
            {
                Pager1.CurrentIndex = 1;
                Bind_Data(Pager1.CurrentIndex);
            }
        }

        protected void Bind_Data(int PageNo)
        {
            int DocumentCount = 0;
            string strWhere = "1=1";
            
            // The 1-based pager index becomes zero-based for the procedure, so page 1 requests
            // index 0. The highest key comes first.
            DataSet oDs = DataRepository.Provider.ExecuteDataSet("LoaiTinhTrang_GetPaged"  
                    , strWhere
                    , "MaLoaiTinhTrang DESC"
                    , PageNo - 1
                    , Pager1.PageSize
                    );

            gridCatalog.DataSource = oDs.Tables[0];
            gridCatalog.DataBind();
            

            try
            {
                // A missing or unconvertible count cell is swallowed, leaving 0, which hides the
                // pager.
                DocumentCount = Convert.ToInt32(oDs.Tables[1].Rows[0][0]);
            }
            catch (Exception ex)
            {
            }
            Pager1.ItemCount = DocumentCount;
            // With PageSize 10, the pager appears only from 11 records on.
            if (DocumentCount > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;
        }

        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            try
            {
                // A bad page argument is logged and leaves the grid unchanged.
                int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
                Pager1.CurrentIndex = currnetPageIndx;

                Bind_Data(Pager1.CurrentIndex);
            }
            catch (Exception ex)
            {
                Common.WriteLog("DMLoaiTinhTrang.aspx.cs", "Pager1_Command()", ex.ToString());
            }
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            bool bRet = false;
            try
            {
                LoaiTinhTrang oLoaiTinhTrang = new LoaiTinhTrang();
                // H_CatalogId is "0" for a new entry or the key set by Select. A non-numeric value
                // throws, and the catch below reports the failure.
                oLoaiTinhTrang.MaLoaiTinhTrang = Convert.ToInt32(H_CatalogId.Value);
                // The name is passed through Common.StandardString before saving.
                oLoaiTinhTrang.TenLoaiTinhTrang = Common.StandardString(txtTen.Text);
                
                // A key of 0 means nothing was selected, so the record is inserted. Any other key
                // updates that record.
                if (oLoaiTinhTrang.MaLoaiTinhTrang == 0)
                {
                    oLoaiTinhTrang.MaLoaiTinhTrang = 0; 
                    bRet = DataRepository.LoaiTinhTrangProvider.Insert(oLoaiTinhTrang);
                }
                else
                {
                    bRet = DataRepository.LoaiTinhTrangProvider.Update(oLoaiTinhTrang);
                }

                if (bRet)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật thành công!');", true);
                    // The grid is rebound here and again by the reset call that follows, which
                    // also clears the form and the key.
                    Bind_Data(Pager1.CurrentIndex);
                    this.cmdReset_Click(sender, e);
                }
                else
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            catch (Exception ex)
            {
                Common.WriteLog("DMLoaiTinhTrang.aspx.cs", "cmdSave_Click", ex.ToString());
                // Exceptions from parsing or the provider are logged and shown with the same alert
                // as a false result.
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
        }

        protected void cmdReset_Click(object sender, EventArgs e)
        {
            // Resetting the key to "0" is what makes the next save an insert.
            this.Bind_Data(Pager1.CurrentIndex);
            txtTen.Text = "";
            H_CatalogId.Value = "0";
        }

        protected void gridCatalog_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton DeleteButton = (ImageButton)e.Row.FindControl("cmdDelete");
                // Cancelling the confirm returns false on the client, so the delete postback never
                // happens.
                DeleteButton.Attributes.Add("onclick", "javascript:return confirm('Bạn chắc chắn muốn xóa thông tin này?');");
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
                    // The row key is stored in the hidden field first, so the next save targets
                    // this record even though only the name is shown.
                    H_CatalogId.Value = e.CommandArgument.ToString();

                    // If no record matches, the form keeps its previous name while H_CatalogId
                    // already holds the new key.
                    LoaiTinhTrang oLoaiTinhTrang = DataRepository.LoaiTinhTrangProvider.GetByMaLoaiTinhTrang(Convert.ToInt32(H_CatalogId.Value));
                    if (oLoaiTinhTrang != null)
                    {
                        txtTen.Text = oLoaiTinhTrang.TenLoaiTinhTrang;
                        
                        this.Bind_Data(Pager1.CurrentIndex);
                    }
                }
                catch (Exception ex)
                {
                    Common.WriteLog("DMLoaiTinhTrang.aspx.cs", "gridCatalog_RowCommand - Select", ex.ToString());
                }
            }
            if (e.CommandName == "Delete")
            {
                try
                {
                    // CommandArgument must be the row's integer key. A non-numeric value throws,
                    // which is logged and reported as a failed delete.
                    int MaPhong = Convert.ToInt32(e.CommandArgument.ToString());
                    bool temp = DataRepository.LoaiTinhTrangProvider.Delete(MaPhong);
                    if (!temp)
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Xóa thành công!');", true);

                    // The grid is rebound after either outcome, so a deleted row disappears from
                    // the current page.
                    this.Bind_Data(Pager1.CurrentIndex);
                }
                catch (Exception ex)
                {
                    Common.WriteLog("DMLoaiTinhTrang.aspx.cs", "gridCatalog_RowCommand - Delete", ex.ToString());
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                }
            }
        }

        protected void gridCatalog_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // GridView raises this after RowCommand has run the delete. An unhandled RowDeleting
            // throws when the grid has no data source control. The form and key are cleared here.
            this.Bind_Data(Pager1.CurrentIndex);
            txtTen.Text = "";
            H_CatalogId.Value = "0";
        }
    }
}
