namespace QuanLyThietBi
{
    public partial class _4rumMaster
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager scriptmanager1;
        protected global::System.Web.UI.WebControls.HyperLink linkHome;
        protected global::System.Web.UI.WebControls.HyperLink linkLienHe;
        protected global::System.Web.UI.WebControls.TextBox txtTenDangNhap;
        protected global::System.Web.UI.WebControls.TextBox txtMatKhau;
        protected global::System.Web.UI.WebControls.HyperLink linkQuen;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    }
}
