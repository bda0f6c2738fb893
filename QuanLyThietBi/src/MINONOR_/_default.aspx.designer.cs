namespace QuanLyThietBi.MINONOR_
{
    public partial class _default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtTenTruyCap;

        protected global::System.Web.UI.WebControls.TextBox txtMatKhau;

        protected global::System.Web.UI.WebControls.Button cmdLogin;
    }
}
