using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using QLTB.Entities;
using QLTB.Data;

namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public class QLPhanMem : System.Web.UI.Page
    {
        protected UpdatePanel upPanel1;
        protected HiddenField H_PhongHocId;
        protected Literal litPhong;
        protected Repeater rpPhongHoc;
        protected Button cmdLuu;
        protected Repeater rpPhanMem;
        protected UpdateProgress UpdateProgress2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindPhongHoc();
            }
        }
        protected void rpPhongHoc_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int MaPhong = Convert.ToInt32(e.CommandArgument);
                H_PhongHocId.Value = MaPhong.ToString();
                litPhong.Text = ": " + DataRepository.PhongHocProvider.GetByMaPhong(MaPhong).TenPhong;
                BindPhanMem();
            }
        }
        protected void rpPhanMem_OnItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int MaPhanMem = Convert.ToInt32(e.CommandArgument);
                ImageButton cmdCheck = (ImageButton)e.CommandSource;
                // The checked state is held only in the button's ImageUrl, which survives
                // postbacks through view state; nothing is saved until cmdLuu is clicked.
                if (cmdCheck.ImageUrl == "~/Images/unchecked_checkbox.png")
                {
                    cmdCheck.ImageUrl = "~/Images/checked_checkbox.png";
                }
                else
                {
                    cmdCheck.ImageUrl = "~/Images/unchecked_checkbox.png";
                }
            }
        }


        #region Action
        /// <summary>
        /// Each software row is compared with the database: checked and present updates, checked
        /// and absent inserts, unchecked and present deletes, unchecked and absent does nothing.
        /// </summary>
        protected void cmdLuu_OnClick(object sender, EventArgs e)
        {
            bool LuuAction = true;
            //for each item has been check, update into database
            for (int i = 0; i < rpPhanMem.Items.Count; i++)
            {
                string MaPhanMem = ((HiddenField)rpPhanMem.Items[i].FindControl("H_MaPhanMem")).Value;
                ImageButton cmdCheck = (ImageButton)rpPhanMem.Items[i].FindControl("cmdSelect");
                PhongHocPhanMem obj = new PhongHocPhanMem();
                // Throws if no room has been picked, because the hidden field is empty.
                obj.MaPhong = Convert.ToInt32(H_PhongHocId.Value);
                obj.MaPhanMem = Convert.ToInt32(MaPhanMem);
                if (cmdCheck.ImageUrl == "~/Images/checked_checkbox.png")
                {
                    if (getAnh(MaPhanMem) == true)
                    {
                        obj.MaPhpm = getMaPhongHocPhanMem(MaPhanMem);
                        LuuAction &= DataRepository.PhongHocPhanMemProvider.Update(obj);
                    }
                    else
                    {
                        LuuAction &= DataRepository.PhongHocPhanMemProvider.Insert(obj);
                    }
                }
                else
                {
                    if (getAnh(MaPhanMem) == true)
                    {
                        LuuAction &= DataRepository.PhongHocPhanMemProvider.Delete(getMaPhongHocPhanMem(MaPhanMem));
                    }
                }
            }
            // LuuAction is false if any write failed; if no row needed a write the success alert
            // is shown.
            if (LuuAction == false)
            {
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
            }
        }
        #endregion

        #region Bind data
        private void BindPhongHoc()
        {
            TList<PhongHoc> tlPhongHoc = DataRepository.PhongHocProvider.GetAll();
            rpPhongHoc.DataSource = tlPhongHoc;
            rpPhongHoc.DataBind();
        }
        private void BindPhanMem()
        {

            TList<PhanMem> tlPhanMem = DataRepository.PhanMemProvider.GetAll();
            rpPhanMem.DataSource = tlPhanMem;
            rpPhanMem.DataBind();
        }
        public string getTenCanBo(object ob)
        {
            string sId = ob.ToString();
            return DataRepository.CanBoProvider.GetByMaCanBo(sId).HoTen;
        }
        /// <summary>
        /// Tells whether this room has this software; the markup can use it to choose the first
        /// checkbox image. Bad ids parse as 0.
        /// </summary>
        public bool getAnh(object pm)
        {
            string maPhanMem = pm.ToString();
            string maPhong = H_PhongHocId.Value;
            int count = 0;
            int soPhanMem, soPhong;
            int.TryParse(maPhanMem, out soPhanMem);
            int.TryParse(maPhong, out soPhong);
            String where = "MaPhanMem = " + soPhanMem + " and MaPhong=" + soPhong;
            // Page size 0 is passed here as it is in the other filtered calls.
            TList<PhongHocPhanMem> tlPhongHocPhanMem = DataRepository.PhongHocPhanMemProvider.GetPaged(where, "", 0, 0, out count);
            if (tlPhongHocPhanMem.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the link id for this room and software, or 0 when there is none.
        /// </summary>
        public int getMaPhongHocPhanMem(object pm)
        {
            string maPhanMem = pm.ToString();
            string maPhong = H_PhongHocId.Value;
            int count = 0;
            int soPhanMem, soPhong;
            int.TryParse(maPhanMem, out soPhanMem);
            int.TryParse(maPhong, out soPhong);
            String where = "MaPhanMem = " + soPhanMem + " and MaPhong=" + soPhong;
            TList<PhongHocPhanMem> tlPhongHocPhanMem = DataRepository.PhongHocPhanMemProvider.GetPaged(where, "", 0, 0, out count);
            if (tlPhongHocPhanMem.Count > 0)
            {
                return tlPhongHocPhanMem[0].MaPhpm;
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
