/*
 * Master page that exposes its head and body content placeholders, form and script manager as
 * fields; its load handler does nothing.
 */
using System;

namespace QuanLyThietBi.MINONOR_
{
    public class AdminPage : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager script1;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
