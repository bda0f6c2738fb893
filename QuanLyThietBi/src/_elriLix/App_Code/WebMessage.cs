using System.Web;
using System.Web.UI;

namespace _elriLix.App_Code
{
    /// <summary>
    /// Shows a message to the user as a JavaScript alert on the current page, after a normal post
    /// back or an UpdatePanel (async) one.
    /// </summary>
    public class WebMessage
    {
        public static void Show(string sMessage)
        {
            Page page = HttpContext.Current.Handler as Page;
            if (page == null)
                return;
            string script = "alert('" + HttpUtility.JavaScriptStringEncode(sMessage) + "');";
            if (ScriptManager.GetCurrent(page) != null)
                ScriptManager.RegisterStartupScript(page, typeof(WebMessage), sMessage, script, true);
            else
                page.ClientScript.RegisterStartupScript(typeof(WebMessage), sMessage, script, true);
        }
    }
}
