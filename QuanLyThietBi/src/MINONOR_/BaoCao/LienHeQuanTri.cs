/*
 * Lets the signed-in user send a message and lists that user's own messages page by page, both
 * scoped to the current user id from Common.GetKeyUserInfo. BindLienHe runs on first load, on
 * pager clicks, when the TrangThai checkbox changes and after a successful send, with Pager1
 * holding the page shown. getPhanHoi supplies the reply text for a message id.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using _elriLix.App_Code;
using System.Data;

namespace QuanLyThietBi.MINONOR_.BaoCao
{
    public class LienHeQuanTri : System.Web.UI.Page
    {
        protected System.Web.UI.UpdatePanel upPanel1;
        protected System.Web.UI.WebControls.TextBox txtTieuDe;
        protected System.Web.UI.WebControls.TextBox txtNoiDung;
        protected System.Web.UI.WebControls.Button cmdSend;
        protected System.Web.UI.WebControls.CheckBox chkTrangThai;
        protected System.Web.UI.WebControls.Repeater rpLienHe;
        protected CutePager.Pager Pager1;
        protected System.Web.UI.UpdateProgress UpdateProgress2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Pager1.CurrentIndex = 1;
                BindLienHe(Pager1.CurrentIndex);
            }
        }

        private void BindLienHe(int PageNo)
        {
            string tmpWhere = "";
            // Apostrophes in the user id are doubled so it stays inside the quoted SQL literal; a
            // null id is treated as an empty string.
            tmpWhere += "MaCanBo='" + (Common.GetKeyUserInfo("Id") ?? "").Replace("'", "''") + "'";
            if (chkTrangThai.Checked)
            {
                // With the box checked, only rows with TrangThai 0 are listed.
                tmpWhere += " and TrangThai=0";
            }
            int total = 0;
            // The pager counts from 1 while the procedure gets PageNo - 1, so page 3 with PageSize
            // 10 asks for index 2.
            DataSet ds = QLTB.Data.DataRepository.Provider.ExecuteDataSet("LienHe_GetPaged", tmpWhere, "NgayCapNhat DESC", PageNo - 1, Pager1.PageSize);
            rpLienHe.DataSource = ds.Tables[0];
            rpLienHe.DataBind();
            try
            {
                // The second result table carries the total row count; if it is absent, total
                // stays 0 and the pager is hidden.
                total = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
            }
            catch (Exception) { }
            Pager1.ItemCount = total;
            // The pager shows only when rows exceed one page: 25 rows with PageSize 10 show it, 10
            // rows do not.
            if (total > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;
        }

        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
            Pager1.CurrentIndex = currnetPageIndx;
            BindLienHe(currnetPageIndx);
        }

        protected void cmdSend_OnClick(object sender, EventArgs e)
        {
            bool result = false;
            QLTB.Entities.LienHe lienHe = new QLTB.Entities.LienHe();
            lienHe.TieuDe = txtTieuDe.Text;
            lienHe.NoiDung = txtNoiDung.Text;
            lienHe.NgayCapNhat = Common.GetServerDateTime();
            // New messages start with TrangThai false and are stamped with the server time.
            lienHe.TrangThai= false;
            lienHe.MaCanBo = Common.GetKeyUserInfo("Id");
            result = QLTB.Data.DataRepository.LienHeProvider.Insert(lienHe);

            if (!result)
            {
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
                txtTieuDe.Text = "";
                txtNoiDung.Text = "";
                // On success the form is cleared and the current page rebound; on failure the
                // typed text stays in place.
                BindLienHe(Pager1.CurrentIndex);
            }
        }

        protected void chkTrangThai_OnCheckedChanged(object sender, EventArgs e)
        {
            // The filter changes the row count, so the list restarts at page 1 instead of keeping
            // a page that may no longer exist.
            Pager1.CurrentIndex = 1;
            BindLienHe(Pager1.CurrentIndex);
        }

        /// <summary>
        /// Converts the given value to an int message id and returns the reply's NoiDung, or an
        /// empty string when no reply exists for it.
        /// </summary>
        public string getPhanHoi(object ob)
        {
            string maLienHe = ob.ToString();
            QLTB.Entities.GiaiDap oLienHe = QLTB.Data.DataRepository.GiaiDapProvider.GetByMaLienHe(Convert.ToInt32(maLienHe));
            if (oLienHe != null)
                return oLienHe.NoiDung;
            else
                return "";
        }
    }
}
