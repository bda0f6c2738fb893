/*
 * Code-behind page whose load handler runs without doing any work.
 */
using System;
using System.Web;
using System.Web.UI;


namespace QuanLyThietBi
{
    public class HomeCanBo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
