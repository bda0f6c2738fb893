namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLLienHe
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;
        protected global::System.Web.UI.WebControls.HiddenField H_LienHeId;
        protected global::System.Web.UI.WebControls.Literal litCountLienHe;
        protected global::System.Web.UI.WebControls.CheckBox chkTrangThai;
        protected global::System.Web.UI.WebControls.Image imgPhanHoi;
        protected global::System.Web.UI.WebControls.Image imgxoa;
        protected global::System.Web.UI.WebControls.Repeater rpLienHe;
        protected global::CutePager.Pager Pager1;
        protected global::System.Web.UI.WebControls.Panel pnThem;
        protected global::System.Web.UI.WebControls.TextBox txtTieuDe;
        protected global::System.Web.UI.WebControls.TextBox txtNoiDung;
        protected global::System.Web.UI.WebControls.TextBox txtPhanHoi;
        protected global::System.Web.UI.WebControls.Button cmdSend;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
