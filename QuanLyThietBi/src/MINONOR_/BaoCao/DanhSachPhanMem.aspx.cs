/*
 * Links software to rooms. A room is picked from a repeater or a drop-down. The room's linked
 * software is then listed, or the full software list is shown with toggle images, and saving turns
 * each toggle into an insert, update or delete of PhongHocPhanMem rows. H_PhongHocId carries the
 * chosen room across postbacks and is read by cmdLuu_OnClick, getAnh and getMaPhongHocPhanMem, so
 * a room must be chosen through rpPhongHoc_ItemCommand before saving. A separate form creates or
 * edits PhanMem records, and H_CatalogId decides whether a save inserts or updates.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using QLTB.Data;
using QLTB.Entities;


namespace QuanLyThietBi.MINONOR_.BaoCao
{
    public partial class DanhSachPhanMem : System.Web.UI.Page
    {
        /// <summary>
        /// Setup runs only on the first request. When both the DangNhap and UserNameAndPassword
        /// cookies exist, the logged-in CanBo is looked up. Only MaQuyen 2 gets the create button
        /// and a repeater of the rooms tied to its MaCanBo. If either cookie is missing, the button
        /// keeps its markup visibility and rpPhongHoc stays unbound.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                _elriLix.App_Code.BindCatalog.BindPhongHoc(cboPhongHoc);
                if (Request.Cookies["DangNhap"] != null)
                {
                    HttpCookie homeCookie = Request.Cookies.Get("UserNameAndPassword");
                    if (homeCookie != null)
                    {
                        CanBo objCanBo = DataRepository.CanBoProvider.GetByTenTruyCap(_elriLix.App_Code.Common.GetKeyUserInfo("TenTruyCap"));
                        if (objCanBo != null && objCanBo.MaQuyen == 2)
                        {
                            cmdTaoPhanMem.Visible = true;
                            BindPhongHoc(objCanBo.MaCanBo);
                        }
                        else
                        {
                            cmdTaoPhanMem.Visible = false;
                        }
                    }
                }      
            }
        }
        protected void rpPhongHoc_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if(e.CommandName=="Select")
            {
                // The command argument is the room id. Storing it in the hidden field keeps it
                // across later postbacks, where the save loop and the link lookups read it back.
                int maphong = Convert.ToInt32(e.CommandArgument);
                H_PhongHocId.Value = maphong.ToString();
                litPhong.Text=": "+DataRepository.PhongHocProvider.GetByMaPhong(maphong).TenPhong;
                // Binds every PhanMem row, not only those already linked to this room.
                BindDSPhanMem();
            }
        }
        private void BindPhongHoc(string maCanBo)
        {
               
                int count = 0;
                // Null becomes empty, and each single quote is doubled so the value stays inside
                // the quoted literal, e.g. ab'c becomes 'ab''c'.
                string where = "MaCanBo = '" + (maCanBo ?? string.Empty).Replace("'", "''") + "'";
                TList<PhongHoc> listPhongHoc = DataRepository.PhongHocProvider.GetPaged(where, "", 0, 0, out count);
               
                rpPhongHoc.DataSource = listPhongHoc;
                rpPhongHoc.DataBind();
           
        }
        protected void rpPhanMem_OnItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int index = Convert.ToInt32(e.CommandArgument);
                
               // The image URL is the checked state: each click flips between the two images.
               // cmdLuu_OnClick compares these exact URL strings on each row's cmdSelect button,
               // so any other URL counts as unchecked.
               ImageButton img = (ImageButton)e.CommandSource;
               if (img.ImageUrl == "~/Images/unchecked_checkbox.png")
                {
                    img.ImageUrl = "~/Images/checked_checkbox.png";
                    
                }
               else
               {
                   img.ImageUrl = "~/Images/unchecked_checkbox.png";
               }
                             
               
            }
        }
   

        protected void cmdLuu_OnClick(object sender, EventArgs e)
        {
            // Each call's outcome is ANDed into result. One failure gives the failure alert, but
            // the loop still processes the remaining rows.
            bool result = true;
            for (int i = 0; i < rpDSPhanMem.Items.Count; i++)
            {
                string mapm = ((HiddenField)rpDSPhanMem.Items[i].FindControl("H_MaPhanMem")).Value;
                ImageButton imgCheck = (ImageButton)rpDSPhanMem.Items[i].FindControl("cmdSelect");
            
                PhongHocPhanMem phm = new PhongHocPhanMem();
                // Needs a room chosen through rpPhongHoc. An empty hidden value makes
                // Convert.ToInt32 throw here.
                phm.MaPhong = Convert.ToInt32(H_PhongHocId.Value);
                phm.MaPhanMem = Convert.ToInt32(mapm);
               

               // Checked rows with an existing link are updated under that link's MaPhpm, and
               // checked rows without one are inserted. Unchecked rows delete an existing link and
               // are skipped when none exists.
               if (imgCheck.ImageUrl == "~/Images/checked_checkbox.png")
               {
                   if (getAnh(mapm))
                   {
                       phm.MaPhpm = getMaPhongHocPhanMem(mapm);
                       result &= DataRepository.PhongHocPhanMemProvider.Update(phm);
                    }
                   else
                   {
                       result &= DataRepository.PhongHocPhanMemProvider.Insert(phm);
                  }
                    
                    
                }
                else
               {
                   if (getAnh(mapm))
                   {
                       result &= DataRepository.PhongHocPhanMemProvider.Delete(getMaPhongHocPhanMem(mapm));
                    }
                   

                }
               
             
            }

            if(!result)
            {
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
            }
        }
        public string getTenCanBo(object ob)
        {
            string id = ob.ToString();
            return DataRepository.CanBoProvider.GetByMaCanBo(id).HoTen;
        }

        /// <summary>
        /// Returns true when at least one PhongHocPhanMem row matches this software id and the room
        /// in H_PhongHocId. Both ids pass through Convert.ToInt32 first, so the filter holds only
        /// integers and a non-numeric value throws before the query.
        /// </summary>
        public bool getAnh(object pm)
        {
            string mapm = Convert.ToInt32(pm).ToString();
            string mapm1 = Convert.ToInt32(H_PhongHocId.Value).ToString();

                int count = 0;
                string where = "MaPhanMem = " + mapm+" and MaPhong="+mapm1;
                TList<PhongHocPhanMem> listPhongHocPhanMem = DataRepository.PhongHocPhanMemProvider.GetPaged(where, "", 0, 0, out count);
                if(listPhongHocPhanMem.Count>0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
        }
        /// <summary>
        /// Runs the same query as getAnh but returns the first match's MaPhpm, or 0 if there is
        /// none. cmdLuu_OnClick calls it only after getAnh returns true.
        /// </summary>
        public int getMaPhongHocPhanMem(object pm)
        {
            string mapm = Convert.ToInt32(pm).ToString();
            string mapm1 = Convert.ToInt32(H_PhongHocId.Value).ToString();

                int count = 0;
                string where = "MaPhanMem = " + mapm + " and MaPhong=" + mapm1;
                TList<PhongHocPhanMem> listPhongHocPhanMem = DataRepository.PhongHocPhanMemProvider.GetPaged(where, "", 0, 0, out count);
                if (listPhongHocPhanMem.Count > 0)
                {
                    return listPhongHocPhanMem[0].MaPhpm;
                }
                else
                {
                    return 0;
                }
          
        }

        private void BindDSPhanMem()
        {
            TList<PhanMem> listPhanMem = DataRepository.PhanMemProvider.GetAll();
            rpDSPhanMem.DataSource = listPhanMem;
            rpDSPhanMem.DataBind();
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            bool result = false;
            try
            {
                PhanMem objPhanMem = new PhanMem();
                objPhanMem.MaPhanMem = Convert.ToInt32(H_CatalogId.Value);
                objPhanMem.TenPhanMem = txtTen.Text;
                objPhanMem.DungLuong = txtDungLuong.Text;
                objPhanMem.DuongDan= txtDuongDan.Text;
                objPhanMem.GhiChu = txtGhiChu.Text;

                // The string "0", set by cmdReset_Click, marks a new record and leads to Insert.
                // Any other value is taken as an existing PhanMem id and updated with its state
                // marked Changed.
                if (H_CatalogId.Value== "0")
                {
                    result = DataRepository.PhanMemProvider.Insert(objPhanMem);
                }
                else
                {
                    objPhanMem.EntityState = EntityState.Changed;
                    result = DataRepository.PhanMemProvider.Update(objPhanMem);
                }
                if (result)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
                    cmdThemPhanMem.Visible = true;
                    cmdLuu.Visible = true;
                    pnThemPhanMem.Visible = false;
                    BindDSPhanMem();
                    cmdReset_Click(sender, e);
                }
                else
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            catch (Exception ex)
            {
                // Any exception, including a non-numeric H_CatalogId, is logged and shown with the
                // same failure alert.
                _elriLix.App_Code.Common.WriteLog("DanhSachPhanMem.aspx.cs", "cmdSave_Click", ex.ToString());
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
        }

        protected void cmdReset_Click(object sender, EventArgs e)
        {
           
            txtTen.Text = "";
            txtDungLuong.Text = "";
            txtDuongDan.Text = "";
            H_CatalogId.Value = "0";
            txtGhiChu.Text = "";
        }
        /// <summary>
        /// Switches to the linked-software view. The heading shows the room value and the count of
        /// ThietBi rows with that MaPhong, e.g. 30 matches give "(30 máy)".
        /// </summary>
        protected void cboPhongHoc_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            pnDSPhanMem.Visible = true;
            pnPhanMem.Visible = false;
            litPhong.Text = "của <font color=red>Phòng máy tính " + cboPhongHoc.SelectedValue + "</font>(" + DataRepository.ThietBiProvider.Find("MaPhong=" + cboPhongHoc.SelectedValue).Count + " máy)";
            BindPhanMem();

        }
        private void BindPhanMem()
        {
            int count = 0;
            // The subquery keeps only software that has a PhongHocPhanMem row for the selected
            // room.
            string where = "MaPhanMem in (Select MaPhanMem from PhongHocPhanMem where MaPhong=" + cboPhongHoc.SelectedValue + ")";
            TList<PhanMem> listPhanMem = DataRepository.PhanMemProvider.GetPaged(where,"", 0, 0, out count);
           
                rpPhanMem.DataSource = listPhanMem;
                rpPhanMem.DataBind();
        } 

     

        protected void cmdTaoPhanMem_OnClick(object sender, EventArgs e)
        {
            litPhong.Text = "";
            cboPhongHoc.SelectedValue = "0";
            pnDSPhanMem.Visible = false;
            pnPhanMem.Visible = true;
            cmdLuu.Visible = true;
            cmdThemPhanMem.Visible = true;
        }
        /// <summary>
        /// cmdSave_Click shows the hidden buttons again only after a successful save.
        /// </summary>
        protected void cmdThemPhanMem_OnClick(object sender, EventArgs e)
        {
            pnThemPhanMem.Visible = true;
            cmdLuu.Visible = false;
            cmdThemPhanMem.Visible = false;
        }
    }
}
