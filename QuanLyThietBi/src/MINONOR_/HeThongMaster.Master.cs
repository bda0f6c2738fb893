/*
 * Master page for the system pages. Its logout handler clears the session, signs out of forms
 * authentication, then redirects to the login page.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using _elriLix.App_Code;

namespace QuanLyThietBi.MINONOR_
{
    public partial class HeThongMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void lkThoat_Click(object sender, EventArgs e)
        {
            Session.Clear();
            FormsAuthentication.SignOut();
            FormsAuthentication.RedirectToLoginPage();
        }
    }
}
