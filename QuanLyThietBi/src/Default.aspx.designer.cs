namespace QuanLyThietBi
{
    public partial class Default
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;
        protected global::System.Web.UI.WebControls.LinkButton cmdTimKiem;
        protected global::System.Web.UI.WebControls.TextBox txtTuKhoa;
        protected global::System.Web.UI.WebControls.Repeater rpBangDiem;
        protected global::System.Web.UI.WebControls.Repeater rptChuDe;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
