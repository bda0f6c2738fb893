/*
 * Changes the password of the signed-in user. The user record is looked up by the id part of the
 * identity name. The entered current password is compared directly with the stored MatKhau. The
 * new password is then checked against its confirmation. Only when both checks pass does one
 * parameterized UPDATE write the new value. Each outcome is reported through a startup alert
 * script registered on the update panel.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using QLTB.Data;
using QLTB.Entities;
using _elriLix.App_Code;


namespace QuanLyThietBi.MINONOR_
{
    public partial class ThayDoiMatKhau : System.Web.UI.Page
    {

        /// <summary>
        /// The connection is opened only inside the save branch and is closed again in that
        /// branch's finally block.
        /// </summary>
        SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString);
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) {
                
            }
        }

        #region event__
        /// <summary>
        /// The checks run in a fixed order: the user record exists, then the current password
        /// matches, then the new password equals its confirmation. The first check that fails shows
        /// its alert and stops.
        /// </summary>
        protected void cmdSave_OnClick(object sender, EventArgs e)
        {
            // If the user is not signed in, GetKeyUserInfo returns an empty string. When no record
            // comes back for the key, the generic failure alert is shown.
            CanBo cb = DataRepository.CanBoProvider.GetByMaCanBo(Common.GetKeyUserInfo("Id"));
            if (cb != null)
            {
                if (txtMatKhau.Text != cb.MatKhau)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, GetType(), "Thất Bại", "alert('Mật khẩu nhập vào không chính xác. Xin vui lòng nhập lại mật khẩu khác!');", true);
                }
                else
                {
                    // The != operator compares the strings ordinally, so the two new-password
                    // entries must match exactly, including letter case.
                    if (txtMatKhauMoi.Text!=txtMatKhauXacNhan.Text)
                    {
                        ScriptManager.RegisterStartupScript(upPanel1, GetType(), "Thất Bại", "alert('Mật khẩu mới và mật khẩu xác nhận nhập vào không giống nhau. Xin vui lòng nhập lại mật khẩu khác!');", true);
                    }
                    else
                    {
                        string sSQL = string.Empty;
                        conn.Open();
                        try
                        {
                            sSQL = "UPDATE CanBo SET MatKhau = @MatKhau where MaCanBo = @MaCanBo";
                            SqlCommand comm = new SqlCommand();
                            comm.Connection = conn;
                            comm.CommandText = sSQL;
                            comm.Parameters.AddWithValue("@MatKhau", txtMatKhauMoi.Text);
                            // The key is read from the identity again and gives the same id used
                            // for the lookup above.
                            comm.Parameters.AddWithValue("@MaCanBo", Common.GetKeyUserInfo("Id"));
                            comm.ExecuteNonQuery();
                        }
                        finally
                        {
                            conn.Close();
                        }
                        // The success alert is shown once ExecuteNonQuery returns, whatever number
                        // of rows it reports.
                        ScriptManager.RegisterStartupScript(upPanel1, GetType(), "Thành Công", "alert('Thành Công');", true);
                    }

                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(upPanel1, GetType(), "Thất Bại", "alert('Thất Bại');", true);
            }
        }
        #endregion
    }
}
