/*
 * Signs users in from two tables. On first load the NguoiDung cookie is expired. DoLogin looks the
 * name up in NguoiDung first, compares the MD5 of the password and the MD5 of name plus password
 * with MatKhau and MaTruyCap, and sends matches to HomeAdmin.aspx. Names not found there are
 * looked up in CanBo, whose MatKhau is compared with the password text as typed; matches get extra
 * cookies from WriteCookie and go to HomeCanBo.aspx.
 */
using System;
using System.Web;
using _elriLix.App_Code;
using QLTB.Entities;
using QLTB.Data;

namespace QuanLyThietBi.MINONOR_
{
    public partial class _default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                HttpCookie myCookie = Request.Cookies.Get("NguoiDung");
                if (Request.Cookies["NguoiDung"] != null)
                {
                    // Setting a past expiry and re-adding the cookie to the response makes the
                    // browser delete it.
                    myCookie.Expires = DateTime.Now.AddDays(-1d);
                    Response.Cookies.Add(myCookie);
                }
            }
        }

        protected void cmdDangNhap_Click(object sender, EventArgs e)
        {
            string strUserName = Common.StandardString(txtTenTruyCap.Text);
            string strPassword = Common.StandardString(txtMatKhau.Text);
            // Name and password are concatenated before hashing, e.g. an and 123 give the hashed
            // input an123, so MaTruyCap ties both values together.
            string strUserCodeTemp = strUserName + strPassword;
            strPassword = Common.EncryptMD5(strPassword);
            string strUserCode = Common.EncryptMD5(strUserCodeTemp);
            DoLogin(strUserName, strPassword, strUserCode);
        }

        public void DoLogin(string strUserName, string strPassword, string strUserCode)
        {
            NguoiDung nd = DataRepository.NguoiDungProvider.GetByTenTruyCap(strUserName);
            try
            {
                if (nd == null)
                {
                    CanBo cb = DataRepository.CanBoProvider.GetByTenTruyCap(strUserName);
                    if (cb == null)
                    {
                        WebMessage.Show("Người dùng không tồn tại trong hệ thống, Xin vui lòng thử lại");
                        txtTenTruyCap.Focus();
                        return;
                    }
                    // This branch compares the stored value with the raw text box, without
                    // StandardString or hashing.
                    if (cb.MatKhau == txtMatKhau.Text)
                    {
                        WriteCookie();
                        HttpCookie myCookie = Request.Cookies.Get("UserNameAndPassword");
                        string userData = string.Format("{0};{1};{2}", cb.MaCanBo, cb.TenTruyCap, cb.HoTen);

                        // The identity name packs key, login name and full name separated by
                        // semicolons; false makes the auth cookie last only for the browser
                        // session.
                        System.Web.Security.FormsAuthentication.SetAuthCookie(
                           userData, false);
                        Response.Redirect("~/MINONOR_/HomeCanBo.aspx");
                    }
                    else
                    {
                        WebMessage.Show("Mật khẩu không đúng, Xin vui lòng thử lại");
                        return;
                    }

                }
                string strPasswordDB = nd.MatKhau;
                string strUseCodeDB = nd.MaTruyCap;
                string strPasswordForm = Common.StandardString(txtMatKhau.Text);


                // Both stored hashes must match; a correct password entered under a different name
                // fails the second check.
                if (strPassword.Equals(strPasswordDB) && strUserCode.Equals(strUseCodeDB))
                {
                    string userData = string.Format("{0};{1};{2}",
                                                    nd.Id,
                                                    nd.TenTruyCap,
                                                    nd.HoTen);
                    
                    System.Web.Security.FormsAuthentication.SetAuthCookie(
                        userData,
                        false);
                    Response.Redirect("~/MINONOR_/HomeAdmin.aspx");
                }
                else
                {
                    WebMessage.Show("Mật khẩu không đúng, Xin vui lòng thử lại");
                    txtMatKhau.Focus();
                    return;
                }
            }
            finally
            {
                // Runs on every path, including the early returns and the request end that
                // Response.Redirect causes.
                if (nd != null)
                    nd.Dispose();
            }
        }

        protected void WriteCookie()
        {
            HttpCookie myCookie = new HttpCookie("DangNhap");
            myCookie.Value = "yes";
            // DangNhap lasts 12 hours; the second cookie sets no expiry, so it ends with the
            // browser session.
            myCookie.Expires = DateTime.Now.AddHours(12);
            Response.Cookies.Add(myCookie);
            myCookie = new HttpCookie("UserNameAndPassword");
            myCookie.Values.Add("UserName", txtTenTruyCap.Text.Trim());
            myCookie.Values.Add("Password", txtMatKhau.Text.Trim());
            myCookie.HttpOnly = true;
            Response.Cookies.Add(myCookie);
        }
    }
}
