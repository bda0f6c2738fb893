/*
 * Manages user accounts through a searchable, paged grid of users and a form to add, edit or
 * delete them. Bind_Data builds a where clause from the keyword box and fills the grid from the
 * paged procedure; search, paging, selection, deletion and saving all rebind through it.
 * H_CatalogId carries the selected user id between postbacks, with "0" meaning a new user, and
 * reSet returns the form to that state. Saving stores Common.EncryptMD5 of the password and of
 * user name plus password, and keeps both stored values when an existing user is saved with an
 * empty password.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using _elriLix.App_Code;
using QLTB.Data;
using QLTB.Entities;

namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLNguoiDung : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Makes Enter in the keyword box trigger the search button through the client
                // clickButton function, using the button's rendered ClientID.
                txtTuKhoa.Attributes.Add("onkeypress", "return clickButton(event,'" + cmdTuKhoa.ClientID + "')");
                Pager1.CurrentIndex = 1;
                Bind_Data(Pager1.CurrentIndex);
            }

        }

        protected void cmdTuKhoa_Click(object sender, EventArgs e)
        {
            try
            {
                // A new search restarts at page 1.
                Pager1.CurrentIndex = 1;
                Bind_Data(Pager1.CurrentIndex);
            }
            catch (Exception ex)
            {
                Common.WriteLog("QLNguoiDung.aspx.cs", "cmdTimKiem_Click", ex.ToString());
            }
        }
        protected void Bind_Data(int PageNo)
        {
            int totalRows = 0;

            #region Fill Data in Gridview
            string _whereClause = "1=1";
            // The keyword is matched anywhere in TenTruyCap or HoTen, with single quotes doubled
            // inside the N'...' literal. An empty keyword gives '%%', which lists every user.
            _whereClause = _whereClause + " and (TenTruyCap like N'%" + txtTuKhoa.Text.Replace("'", "''") + "%' or HoTen like N'%" + txtTuKhoa.Text.Replace("'", "''") + "%')";
            // PageNo - 1 converts the pager's 1-based index to the 0-based index the procedure
            // takes. Rows are ordered newest Id first.
            DataSet ds = DataRepository.Provider.ExecuteDataSet("NguoiDung_GetPaged", _whereClause, "Id DESC", PageNo - 1, Pager1.PageSize);

            gridCatalog.DataSource = ds.Tables[0];
            gridCatalog.DataBind();
            try
            {
                // The first cell of the second table holds the total count. If it is missing,
                // totalRows stays 0 and the pager is hidden.
                totalRows = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
            }
            catch (Exception) { }

            Pager1.ItemCount = totalRows;
            // For example, 25 users with PageSize 10 shows the pager, while 10 users hides it.
            if (totalRows <= Pager1.PageSize)
                Pager1.Visible = false;
            else
                Pager1.Visible = true;

            #endregion
        }

        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            try
            {
                int PageNo = Convert.ToInt32(e.CommandArgument);
                Pager1.CurrentIndex = PageNo;
                Bind_Data(Pager1.CurrentIndex);
            }
            catch (Exception ex)
            {
                Common.WriteLog("QLNguoiDung.aspx.cs", "Pager1_Command()", ex.ToString());
            }
        }
        protected void gridCatalog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton cmdDelete = (ImageButton)e.Row.FindControl("cmdDelete");
                // Adds a browser confirm dialog, so cancelling stops the delete postback.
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
                    // Stores the selected id, so the next save updates this user instead of
                    // inserting a new one.
                    H_CatalogId.Value = e.CommandArgument.ToString();
                    NguoiDung objInfo = DataRepository.NguoiDungProvider.GetById(Convert.ToInt32(H_CatalogId.Value));
                    if (objInfo != null)
                    {
                        // The password box is not filled. Leaving it empty on save keeps the
                        // stored password.
                        txtTenDangNhap.Text = objInfo.TenTruyCap;
                        txtHoTen.Text = objInfo.HoTen;
                        Bind_Data(Pager1.CurrentIndex);
                    }

                }
                catch (Exception ex)
                {
                    Common.WriteLog("QLNguoiDung.aspx.cs", "gridCatalog_RowCommand - Select", ex.ToString());
                }
            }
            // The command argument is the user id. A false result and an exception both show the
            // same failure alert.
            if (e.CommandName == "Delete")
            {
                try
                {
                    int id = Convert.ToInt32(e.CommandArgument.ToString());
                    bool result = DataRepository.NguoiDungProvider.Delete(id);
                    if (result == false)
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", Constant.XOA_THATBAI, true);
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", Constant.XOA_THANHCONG, true);
                    //Reload Gridview
                    Bind_Data(Pager1.CurrentIndex);

                }
                catch (Exception ex)
                {
                    Common.WriteLog("QLNguoiDung.aspx.cs", "gridCatalog_RowCommand - Delete", ex.ToString());
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", Constant.XOA_THATBAI, true);
                }
            }
        }

        /// <summary>
        /// GridView raises RowDeleting for the "Delete" command, and with no data source control an
        /// unhandled RowDeleting throws. Handling it here also rebinds the grid and clears the
        /// form.
        /// </summary>
        protected void gridCatalog_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            Bind_Data(Pager1.CurrentIndex);
            txtTenDangNhap.Text = "";
            txtMatKhau.Text = "";
            txtHoTen.Text = "";
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            bool result = false;
            try
            {
                string tenTruyCap = Common.StandardString(txtTenDangNhap.Text);               
                // Only an insert (hidden id "0") checks for a duplicate user name. An update does
                // not check the name against other users.
                if (H_CatalogId.Value == "0" && DataRepository.NguoiDungProvider.GetByTenTruyCap(tenTruyCap) != null)
                {
                    //Tên đăng nhập đã có trong csdl và đó là thêm
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", Constant.TENTRUYCAPDATONTAI, true);
                }
                else
                {
                    NguoiDung entity = new NguoiDung();
                    entity.Id = Convert.ToInt32(H_CatalogId.Value);
                    string matkhau = Common.StandardString(txtMatKhau.Text);
                    // MaTruyCap comes from user name and password joined together. For example,
                    // "an" + "123" gives "an123", which is then passed to EncryptMD5.
                    string matruycap = tenTruyCap + matkhau;
                    entity.TenTruyCap = tenTruyCap;
                    entity.MaTruyCap = Common.EncryptMD5(matruycap);
                    entity.MatKhau = Common.EncryptMD5(matkhau);
                    // An empty password on an existing user reloads the old record and keeps its
                    // two stored values. For a new user, an empty password goes to EncryptMD5 as
                    // is.
                    if (matkhau == "" && entity.Id != 0)
                    {
                        //Mật khẩu để trống khi cập nhật: giữ mật khẩu cũ
                        NguoiDung cu = DataRepository.NguoiDungProvider.GetById(entity.Id);
                        entity.MaTruyCap = cu.MaTruyCap;
                        entity.MatKhau = cu.MatKhau;
                    }
                    entity.HoTen = txtHoTen.Text;
                    entity.NgayCapNhat = Common.GetServerDateTime();

                    // Id 0 inserts. Any other id updates the row with that id, overwriting every
                    // field set above.
                    switch (entity.Id)
                    {
                            //thêm mới
                        case 0:
                            entity.Id = 0;
                            result = DataRepository.NguoiDungProvider.Insert(entity);
                            break;
                        //cập nhật
                        default:
                            result = DataRepository.NguoiDungProvider.Update(entity);
                            break;
                    }
                    if (result == true)
                    {
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", Constant.CAPNHAT_THANHCONG, true);
                        Bind_Data(Pager1.CurrentIndex);
                        // On success the form is reset, so the next save starts as a new user. On
                        // failure the entered values stay for another try.
                        reSet();
                    }
                    else
                        ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", Constant.CAPNHAT_THATBAI, true);
                }
            }
            catch (Exception ex)
            {
                Common.WriteLog("QLNguoiDung.aspx.cs", "cmdSave_Click", ex.ToString());
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", Constant.CAPNHAT_THATBAI, true);
            }
        }

        /// <summary>
        /// Clears the form and sets the hidden id back to "0", which puts cmdSave_Click into insert
        /// mode.
        /// </summary>
        public void reSet()
        {
            H_CatalogId.Value = "0";
            txtTenDangNhap.Text = "";
            txtMatKhau.Text = "";
            txtHoTen.Text = "";
        }
    }
}
