/*
 * Maintains the CanBo catalog on one page. A paged grid lists the records, selecting a row fills
 * the edit form, and the save button inserts or updates depending on whether the typed MaCanBo
 * already exists. Bind_Data is the single path that refreshes the grid and pager, and the handlers
 * call it after a load, page change, selection or change so the grid shows the current page. The
 * edit form and Pager1.CurrentIndex are the shared state. The record key lives in txtMaCanBo
 * itself, not in a hidden field, so editing that box changes which record a save targets.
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
    public partial class DMCanBo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The role dropdown and the first page load only on the first request. On postbacks,
            // view state keeps them, and rebinding here would reset the user's selection.
            if (!IsPostBack)
            {
                BindCatalog.BindQuyenThanhVien(cboQuyenCanBo);

                // Pager indices are 1-based; Bind_Data converts them for the stored procedure.
                Pager1.CurrentIndex = 1;
                Bind_Data(Pager1.CurrentIndex);
            }
        }

        protected void Bind_Data(int PageNo)
        {
            int DocumentCount = 0;
            // The condition is always true, so no filter applies and every record is paged.
            string strWhere = "1=1";
            // The procedure takes a zero-based page index, hence PageNo - 1. For example, pager
            // page 3 with PageSize 10 requests index 2. Rows come newest NgayTao first.
            DataSet oDs = DataRepository.Provider.ExecuteDataSet("CanBo_GetPaged"  
                    , strWhere
                    , "NgayTao DESC"
                    , PageNo - 1
                    , Pager1.PageSize
                    );

            gridCatalog.DataSource = oDs.Tables[0];
            gridCatalog.DataBind();
            

            try
            {
                // The total record count is read from the first cell of the second result table.
                // If that cell is absent or not convertible, the exception is swallowed and the
                // count stays 0, which hides the pager.
                DocumentCount = Convert.ToInt32(oDs.Tables[1].Rows[0][0]);
            }
            catch (Exception ex)
            {
            }
            Pager1.ItemCount = DocumentCount;
            // The pager shows only when there is more than one page. With PageSize 10, 10 records
            // hide it and 11 show it.
            if (DocumentCount > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;
        }

        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandArgument carries the 1-based page number that was chosen. A non-numeric
                // value is logged, and the grid stays as it was.
                int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
                Pager1.CurrentIndex = currnetPageIndx;

                Bind_Data(Pager1.CurrentIndex);
            }
            catch (Exception ex)
            {
                Common.WriteLog("DMCanBo.aspx.cs", "Pager1_Command()", ex.ToString());
            }
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            bool bRet = false;
            try
            {
                CanBo oCanBo = new CanBo();
                oCanBo.MaCanBo = txtMaCanBo.Text;
                oCanBo.TenTruyCap = txtTenTruyCap.Text;
                oCanBo.HoTen = txtHoTen.Text;
                oCanBo.MaQuyen = Convert.ToInt32(cboQuyenCanBo.SelectedValue); ;
                // The timestamp comes from the server and is set on every save, updates included.
                oCanBo.NgayTao = Common.GetServerDateTime();

                // The existence of the typed MaCanBo decides between insert and update, so the key
                // is entered by the user, not generated.
                CanBo oCanBoCu = DataRepository.CanBoProvider.GetByMaCanBo(oCanBo.MaCanBo);
                if (oCanBoCu == null)
                {
                    oCanBo.MatKhau = txtMatKhau.Text;
                    bRet = DataRepository.CanBoProvider.Insert(oCanBo);
                }
                else
                {
                    // On update, an empty password box keeps the stored password. Select clears
                    // the box, so saving an edit without typing a password leaves it unchanged.
                    if (txtMatKhau.Text == "")
                    {
                        oCanBo.MatKhau = oCanBoCu.MatKhau;
                    }
                    else
                    {
                        oCanBo.MatKhau = txtMatKhau.Text;
                    }
                    oCanBo.EntityState = EntityState.Changed;
                    // The original key is set to the same MaCanBo the lookup matched, so the
                    // update carries the existing row's key.
                    oCanBo.OriginalMaCanBo = oCanBo.MaCanBo;
                    bRet = DataRepository.CanBoProvider.Update(oCanBo);
                }

                if (bRet)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);

                    // Reset rebinds the grid and clears the form, so the next save starts as a new
                    // entry.
                    this.cmdReset_Click(sender, e);
                }
                else
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            catch (Exception ex)
            {
                Common.WriteLog("DMCanBo.aspx.cs", "cmdSave_Click", ex.ToString());
                // Any exception, such as a non-numeric role value, is logged and shows the same
                // alert as a false result.
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
        }

        protected void cmdReset_Click(object sender, EventArgs e)
        {
            // The grid is rebound at the current page before the fields are cleared. Setting
            // SelectedValue to "0" requires the role list to contain that value, otherwise the
            // dropdown throws.
            this.Bind_Data(Pager1.CurrentIndex);
            txtHoTen.Text = "";
            cboQuyenCanBo.SelectedValue = "0";
            txtMaCanBo.Text = "";
            txtTenTruyCap.Text = "";

            H_MatKhau.Value = "";
            txtMatKhau.Text = "";
        }

        protected void gridCatalog_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton DeleteButton = (ImageButton)e.Row.FindControl("cmdDelete");
                // If the user cancels, the client confirm returns false, which stops the postback,
                // so no Delete command reaches the server.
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
                    // CommandArgument holds the row's MaCanBo. Putting it in txtMaCanBo makes the
                    // next save update this record.
                    txtMaCanBo.Text = e.CommandArgument.ToString();

                    CanBo oCanBo = DataRepository.CanBoProvider.GetByMaCanBo(txtMaCanBo.Text);
                    if (oCanBo != null)
                    {
                        txtTenTruyCap.Text = oCanBo.TenTruyCap;
                        txtHoTen.Text = oCanBo.HoTen;
                        cboQuyenCanBo.SelectedValue = oCanBo.MaQuyen.ToString();
                        // The stored password is never shown. Leaving the box blank on save keeps
                        // it.
                        txtMatKhau.Text = "";

                        this.Bind_Data(Pager1.CurrentIndex);
                    }
                }
                catch (Exception ex)
                {
                    Common.WriteLog("DMLoaiChuyenMuc.aspx.cs", "gridCatalog_RowCommand - Select", ex.ToString());
                }
            }
            if (e.CommandName == "Delete")
            {
                try
                {
                    string MaCanBo = e.CommandArgument.ToString();
                    bool temp = DataRepository.CanBoProvider.Delete(MaCanBo);
                    if (!temp)
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Xóa thành công!');", true);

                    // The grid is rebound whether or not the delete succeeded.
                    this.Bind_Data(Pager1.CurrentIndex);
                }
                catch (Exception ex)
                {
                    Common.WriteLog("DMCanBo.aspx.cs", "gridCatalog_RowCommand - Delete", ex.ToString());
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Xóa không thành công!');", true);
                }
            }
        }

        protected void gridCatalog_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // GridView raises RowDeleting after RowCommand has handled Delete. Without a data
            // source control, it throws if this event is unhandled. Here the event also clears the
            // form and rebinds.
            cmdReset_Click(sender, e);
        }

        /// <summary>
        /// Converts the bound value to an int role key and returns that role's name. The key is
        /// expected to match an existing role, and the entity is disposed after its name is read.
        /// </summary>
        public string GetQuyenCanBo(object Char)
        {
            int MaQuyen = Convert.ToInt32(Char.ToString());
            using (QuyenCanBo oQS = DataRepository.QuyenCanBoProvider.GetByMaQuyen(MaQuyen))
            {
                return oQS.TenQuyen;
            }
        }
    }
}
