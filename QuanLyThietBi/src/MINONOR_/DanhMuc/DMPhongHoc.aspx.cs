/*
 * Maintains the PhongHoc catalog. Each record links a name to a CanBo and to a KieuSapXep, both
 * chosen from dropdowns filled on the first load. Bind_Data pages the rows through a stored
 * procedure. Select loads a row into the form and stores its key in H_CatalogId, and save inserts
 * when that key is 0 or updates otherwise. GetCanBo and GetKieuSapXep are public lookups that turn
 * stored keys into display names, with one provider call per call.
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
    public partial class DMPhongHoc : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Both dropdowns must be filled before any Select sets their SelectedValue, or
                // setting a value that is not in the list throws.
                BindCatalog.BindCanBo(cboCanBo);
                BindCatalog.BindKieuSapXep(cboKieu);
                 
                Pager1.CurrentIndex = 1;
                Bind_Data(Pager1.CurrentIndex);
            }
        }

        protected void Bind_Data(int PageNo)
        {
            int DocumentCount = 0;
            string strWhere = "1=1";
            // PageNo - 1 turns the 1-based pager index into the procedure's zero-based index. Rows
            // come highest MaPhong first.
            DataSet oDs = DataRepository.Provider.ExecuteDataSet("PhongHoc_GetPaged"  
                    , strWhere
                    , "MaPhong DESC"
                    , PageNo - 1
                    , Pager1.PageSize
                    );

            gridCatalog.DataSource = oDs.Tables[0];
            gridCatalog.DataBind();
            

            try
            {
                // If the count is missing or unconvertible, the exception is swallowed and the
                // count stays 0, so the pager is hidden.
                DocumentCount = Convert.ToInt32(oDs.Tables[1].Rows[0][0]);
            }
            catch (Exception ex)
            {
            }
            Pager1.ItemCount = DocumentCount;
            // The pager is visible only when records exceed one page. For example, 25 records with
            // PageSize 10 show it.
            if (DocumentCount > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;
        }

        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            try
            {
                // The clicked page number arrives as CommandArgument. Parse errors are logged and
                // the grid is left unchanged.
                int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
                Pager1.CurrentIndex = currnetPageIndx;

                Bind_Data(Pager1.CurrentIndex);
            }
            catch (Exception ex)
            {
                Common.WriteLog("DMPhongHoc.aspx.cs", "Pager1_Command()", ex.ToString());
            }
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            bool bRet = false;
            try
            {
                PhongHoc oPhongHoc = new PhongHoc();
                // The key is "0" for a new room or the value Select stored. A non-numeric value
                // throws, and the catch reports the failure.
                oPhongHoc.MaPhong = Convert.ToInt32(H_CatalogId.Value);
                // MaCanBo is kept as the dropdown's string value, while MaKieu is parsed to int.
                oPhongHoc.MaCanBo = cboCanBo.SelectedValue;
                oPhongHoc.MaKieu = Convert.ToInt32(cboKieu.SelectedValue);
                oPhongHoc.TenPhong = txtTen.Text;

                // A key of 0 inserts. Any other key updates the record with that key, marked
                // Changed first.
                if (oPhongHoc.MaPhong == 0)
                {
                    bRet = DataRepository.PhongHocProvider.Insert(oPhongHoc);
                }
                else
                {
                    oPhongHoc.EntityState = EntityState.Changed;
                    bRet = DataRepository.PhongHocProvider.Update(oPhongHoc);
                }

                if (bRet)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
                    // The grid is rebound now, and the reset call below rebinds it again and
                    // clears the form.
                    Bind_Data(Pager1.CurrentIndex);
                    this.cmdReset_Click(sender, e);
                }
                else
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            catch (Exception ex)
            {
                Common.WriteLog("DMPhongHoc.aspx.cs", "cmdSave_Click", ex.ToString());
                // Failures from parsing, the dropdown values or the provider all end in this log
                // entry and the failure alert.
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
        }

        protected void cmdReset_Click(object sender, EventArgs e)
        {
            // The grid is refreshed first. Both dropdowns are then set to "0", which each list
            // must contain, and the key returns to 0 for the next insert.
            this.Bind_Data(Pager1.CurrentIndex);
            cboCanBo.SelectedValue = "0";
            cboKieu.SelectedValue = "0";
            txtTen.Text = "";
            H_CatalogId.Value = "0";
        }

        protected void gridCatalog_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton DeleteButton = (ImageButton)e.Row.FindControl("cmdDelete");
                // If the user cancels the confirm, the client handler returns false and no Delete
                // postback is sent.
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
                    // The key is saved in the hidden field before loading, so the next save
                    // updates this room.
                    H_CatalogId.Value = e.CommandArgument.ToString();

                    PhongHoc oPhongHoc = DataRepository.PhongHocProvider.GetByMaPhong(Convert.ToInt32(H_CatalogId.Value));
                    if (oPhongHoc != null)
                    {
                        // Each stored key must exist in its dropdown, otherwise setting
                        // SelectedValue throws and the exception is logged.
                        cboCanBo.SelectedValue = oPhongHoc.MaCanBo.ToString();
                        txtTen.Text = oPhongHoc.TenPhong;
                        cboKieu.SelectedValue = oPhongHoc.MaKieu.ToString();

                        this.Bind_Data(Pager1.CurrentIndex);
                    }
                }
                catch (Exception ex)
                {
                    Common.WriteLog("DMPhongHoc.aspx.cs", "gridCatalog_RowCommand - Select", ex.ToString());
                }
            }
            if (e.CommandName == "Delete")
            {
                try
                {
                    // The row's CommandArgument must be its integer MaPhong. Otherwise the
                    // exception is logged and the failure alert is shown.
                    int MaPhong = Convert.ToInt32(e.CommandArgument.ToString());
                    bool temp = DataRepository.PhongHocProvider.Delete(MaPhong);
                    if (!temp)
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Xóa thành công!');", true);

                    // Rebinding after either outcome keeps the grid in step with the database.
                    this.Bind_Data(Pager1.CurrentIndex);
                }
                catch (Exception ex)
                {
                    Common.WriteLog("DMPhongHoc.aspx.cs", "gridCatalog_RowCommand - Delete", ex.ToString());
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                }
            }
        }

        protected void gridCatalog_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // GridView raises RowDeleting after RowCommand has deleted the row. Handling it avoids
            // the exception thrown for an unhandled delete and resets the form.
            cmdReset_Click(sender, e);
        }

        /// <summary>
        /// Looks up the CanBo by its string key and returns its HoTen. The key is expected to
        /// exist, and the entity is disposed after reading.
        /// </summary>
        public string GetCanBo(object Char)
        {
            string MaCanBo = Char.ToString();
            using (CanBo oCB = DataRepository.CanBoProvider.GetByMaCanBo(MaCanBo))
            {
                return oCB.HoTen;
            }
        }

        /// <summary>
        /// Parses the value to an int, loads that KieuSapXep, and returns its TenKieu. The key is
        /// expected to exist.
        /// </summary>
        public string GetKieuSapXep(object Char)
        {
            int MaKieu = Convert.ToInt32(Char.ToString());
            using (KieuSapXep oKS = DataRepository.KieuSapXepProvider.GetByMaKieu(MaKieu))
            {
                return oKS.TenKieu;
            }
        }

    }
}
