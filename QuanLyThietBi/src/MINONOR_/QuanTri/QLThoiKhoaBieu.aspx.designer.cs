namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLThoiKhoaBieu
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;

        protected global::System.Web.UI.WebControls.TextBox txtTuKhoa;

        protected global::System.Web.UI.WebControls.Button cmdTimKiem;

        protected global::System.Web.UI.WebControls.GridView grvChuyenMuc;

        protected global::CutePager.Pager Pager2;

        protected global::System.Web.UI.WebControls.Button cmdTaoMoi;

        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
