/*
 * Master page for the signed-in user's screens, showing repair activities, activities on devices
 * with TrangThai 0 updated within five days, and messages with TrangThai 1, each scoped to the
 * current user id. Page_Load refreshes the count of the user's TrangThai 0 activities on every
 * request but binds the three lists only on first load; Pager1 drives BindHoatDong and Pager2
 * drives BindLienHe. Public get* helpers turn ids or dates from bound rows into names, status
 * icons and deadline text. cmdThongBao sets TrangThai 1 on all the user's activities, then rebinds
 * and reruns Page_Load.
 */
using System;
using System.Linq;
using _elriLix.App_Code;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QuanLyThietBi.MINONOR_
{
    public class CanBoMaster : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.UpdatePanel upPanel1;
        protected System.Web.UI.WebControls.Button btntientrinh;
        protected System.Web.UI.WebControls.LinkButton cmdTienTrinh;
        protected System.Web.UI.WebControls.Label lblTienTrinh;
        protected System.Web.UI.WebControls.Repeater rpTiennTrinh;
        protected System.Web.UI.WebControls.Literal litcountLienHe;
        protected System.Web.UI.WebControls.Repeater rpLienHe;
        protected CutePager.Pager Pager2;
        protected System.Web.UI.WebControls.Button savebtn;
        protected System.Web.UI.WebControls.LinkButton cmdThongBao;
        protected System.Web.UI.WebControls.Label lblThongBao;
        protected System.Web.UI.WebControls.Repeater rpHoatDong;
        protected CutePager.Pager Pager1;
        protected System.Web.UI.UpdateProgress UpdateProgress2;
        protected System.Web.UI.WebControls.Image Image2;
        protected System.Web.UI.WebControls.Label lblFullName;
        protected System.Web.UI.WebControls.HyperLink linkThayDoiMatKhau;
        protected System.Web.UI.WebControls.LinkButton linkThoat;
        protected System.Web.UI.WebControls.HyperLink linkHome;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.WebControls.HyperLink HyperLink4;
        protected System.Web.UI.WebControls.HyperLink HyperLink3;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        /// <summary>
        /// Built from the netTiersConnectionString entry when the page object is created; only
        /// cmdThongBao opens it, closing it again in a finally block.
        /// </summary>
        private System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString);
        protected void Page_Load(object sender, EventArgs e)
        {
            int total = 0;
            // Sits outside the IsPostBack check, so the count label is recomputed on every
            // request; it shows the number of rows returned, not the out total.
            lblThongBao.Text = DataRepository.HoatDongSuaChuaProvider.GetPaged("TrangThai=0 and MaCanBo='" + (Common.GetKeyUserInfo("Id") ?? "").Replace("'", "''") + "'", "", 0, 0, out total).Count.ToString();
            if (!IsPostBack)
            {
                Pager1.CurrentIndex = 1;
                BindHoatDong(Pager1.CurrentIndex);
                Pager2.CurrentIndex = 1;
                BindLienHe(Pager2.CurrentIndex);
                BindTienTrinh();
            }
            // The name label is filled only when both the DangNhap and UserNameAndPassword cookies
            // exist and a CanBo matches the TenTruyCap user info, as HoTen followed by the id in
            // parentheses.
            if (Request.Cookies["DangNhap"] != null)
            {
                 System.Web.HttpCookie myCookie = Request.Cookies.Get("UserNameAndPassword");

                if (myCookie != null)
                {
                    QLTB.Entities.CanBo objCanBo = DataRepository.CanBoProvider.GetByTenTruyCap(Common.GetKeyUserInfo("TenTruyCap"));
                    if (objCanBo != null)
                        lblFullName.Text = objCanBo.HoTen + "(" + objCanBo.MaCanBo + ")";
                }
            }
        }
        private void BindTienTrinh()
        {
            int total = 0;
            // In SQL Server, GetDate()-NgayCapNhat yields a datetime offset, so comparing it with
            // 5 keeps rows updated less than five days ago, the same window getDeadline counts
            // down from.
            string sqlWhere = "MaCanBo = '" + (Common.GetKeyUserInfo("Id") ?? "").Replace("'", "''") + "' and MaThietBi in (select MaThietBi from ThietBi where TrangThai=0) and GetDate()-NgayCapNhat<5";
            QLTB.Entities.TList<QLTB.Entities.HoatDongSuaChua> oHoatDongSuaChua = DataRepository.HoatDongSuaChuaProvider.GetPaged(sqlWhere, "MaThietBi DESC", 0, 0, out total);
            rpTiennTrinh.DataSource = oHoatDongSuaChua;
            rpTiennTrinh.DataBind();
            // The label counts the rows bound to the repeater.
            lblTienTrinh.Text = oHoatDongSuaChua.Count().ToString();
        }
        private void BindLienHe(int PageNo)
        {
            int total = 0;
            // Only the current user's messages with TrangThai 1; apostrophes are doubled to keep
            // the id inside the SQL literal.
            string sqlWhere = "MaCanBo = '" + (Common.GetKeyUserInfo("Id") ?? "").Replace("'", "''") + "' and TrangThai=1";
            System.Data.DataSet ds = DataRepository.Provider.ExecuteDataSet("LienHe_GetPaged", sqlWhere, "NgayCapNhat DESC", PageNo - 1, Pager2.PageSize);
            rpLienHe.DataSource = ds.Tables[0];
            rpLienHe.DataBind();
            try
            {
                // litcountLienHe is set only when the total is read; if the second result table is
                // missing, the label keeps its previous text while the pager gets 0 and hides.
                total = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
                litcountLienHe.Text = total.ToString();
            }
            catch (Exception) { }
            Pager2.ItemCount = total;
            if (total > Pager2.PageSize)
                Pager2.Visible = true;
            else
                Pager2.Visible = false;
        }
        protected void Pager2_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
            Pager2.CurrentIndex = currnetPageIndx;
            BindLienHe(currnetPageIndx);
        }

        private void BindHoatDong(int PageNo)
        {
            int total = 0;
            string sqlWhere = "MaCanBo = '" + (Common.GetKeyUserInfo("Id") ?? "").Replace("'", "''") + "'";
            // Pager page numbers start at 1, so PageNo - 1 is passed: page 1 asks for index 0.
            System.Data.DataSet ds = DataRepository.Provider.ExecuteDataSet("HoatDongSuaChua_GetPaged", sqlWhere, "NgayCapNhat DESC", PageNo - 1, Pager1.PageSize);
            rpHoatDong.DataSource = ds.Tables[0];
            rpHoatDong.DataBind();
            try
            {
                total = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
            }
            catch (Exception) { }
            Pager1.ItemCount = total;
            if (total > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;
        }
        protected void Pager1_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
            Pager1.CurrentIndex = currnetPageIndx;
            BindHoatDong(currnetPageIndx);
        }

        #region Utils
        protected void lkThoat_Click(object sender, EventArgs e)
        {
            // The session is cleared before the forms ticket is dropped, then the browser is sent
            // to the configured login page.
            Session.Clear();
            System.Web.Security.FormsAuthentication.SignOut();
            System.Web.Security.FormsAuthentication.RedirectToLoginPage();
        }

        public string getTenThietBi(object ob)
        {
            string maThietBi = ob.ToString();
            // Expects a ThietBi to exist for the id, since the lookup result is used directly.
            return DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(maThietBi)).TenThietBi;
        }

        public string getTenPhong(object ob)
        {
            string maThietBi = ob.ToString();
            // Two lookups: the device by id for its MaPhong, then the room by that code for its
            // TenPhong.
            return DataRepository.PhongHocProvider.GetByMaPhong(DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(maThietBi)).MaPhong).TenPhong;
        }

        public string getTinhTrang(object ob)
        {
            string maThietBi = ob.ToString();
            QLTB.Entities.ThietBi oThietBi = DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(maThietBi));
            // Returns image markup: a check icon when TrangThai is true, a red cross otherwise;
            // getIdTinhTrang makes the same test and returns "1" or "0".
            if (oThietBi.TrangThai)
                return "<html><img src=../../Images/checkk.png /></html>";
            else
                return "<html><img src=../../Images/redx.png /></html>";
        }

        public string getIdTinhTrang(object ob)
        {
            string maThietBi = ob.ToString();
            QLTB.Entities.ThietBi oThietBi = DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(maThietBi));
            if (oThietBi.TrangThai)
                return "1";
            else
                return "0";
        }

        protected void cmdThongBao_OnClick(object sender, EventArgs e)
        {
            string query = string.Empty;
            // Pauses the request for one second before the update.
            System.Threading.Thread.Sleep(1000);
            conn.Open();
            try
            {
                // Sets TrangThai to 1 on every activity of the current user, with the id passed as
                // a command parameter.
                query = "UPDATE HoatDongSuaChua SET TrangThai = 1 where MaCanBo = @MaCanBo";
                System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand();
                myCommand.Connection = conn;
                myCommand.CommandText = query;
                myCommand.Parameters.AddWithValue("@MaCanBo", Common.GetKeyUserInfo("Id") ?? "");
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
            BindHoatDong(Pager1.CurrentIndex);
            // Page_Load runs as a postback here, so its first-load block is skipped and only the
            // count label and the name are refreshed.
            Page_Load(sender, e);
        }
        protected void cmdTienTrinh_OnClick(object sender, EventArgs e)
        {
            // Only pauses the request for three seconds; no data is changed.
            System.Threading.Thread.Sleep(3000);
        }
        public string getDeadline(object ob)
        {
            string ngayCapNhat = ob.ToString();

            int tmp;
            DateTime dt = Convert.ToDateTime(ngayCapNhat);
            DateTime now = Common.GetServerDateTime();
            // Days counts whole elapsed days, truncated: an update 2 days 20 hours ago gives 2, so
            // the result is "3"; past five days the result turns negative.
            tmp = (now - dt).Days;
            return (5 - tmp).ToString();
        }

        public string getPTDeadline(object ob)
        {
            string ngayCapNhat = ob.ToString();
            int tmp;
            DateTime dt = Convert.ToDateTime(ngayCapNhat);
            DateTime now = Common.GetServerDateTime();
            tmp = (now - dt).Days;
            // Remaining days map to a percentage: 4 days elapsed leaves 1 and gives 75%, 3 elapsed
            // gives 50%, 2 elapsed gives 25%; any other value, including 4 or 5 left or a
            // negative, gives 0%.
            switch (5 - tmp)
            {

                case 1:
                    return "75%";

                case 2:
                    return "50%";

                case 3:
                    return "25%";

                default:
                    return "0%";

            }

        }

        public string getNgayCapNhat(object ob)
        {
            // Takes a message id and formats the reply's NgayCapNhat as day/month/year
            // hour:minute; returns an empty string when no reply exists.
            int maLienHe = Convert.ToInt32(ob.ToString());
            QLTB.Entities.GiaiDap oLienHe = DataRepository.GiaiDapProvider.GetByMaLienHe(maLienHe);
            if (oLienHe != null)
                return oLienHe.NgayCapNhat.ToString("dd/MM/yyyy HH:mm");
            else
                return "";
        }

        public string getNoiDung(object ob)
        {
            // Same lookup as getNgayCapNhat, returning the reply's NoiDung instead.
            int maLienHe = Convert.ToInt32(ob.ToString());
            QLTB.Entities.GiaiDap oLienHe = DataRepository.GiaiDapProvider.GetByMaLienHe(maLienHe);
            if (oLienHe != null)
                return oLienHe.NoiDung;
            else
                return "";
        }
        #endregion
    }
}
