namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLNguoiDung
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;
        protected global::System.Web.UI.WebControls.HiddenField H_CatalogId;
        protected global::System.Web.UI.WebControls.TextBox txtHoTen;
        protected global::System.Web.UI.WebControls.TextBox txtTenDangNhap;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtMatKhau;
        protected global::System.Web.UI.WebControls.Button cmdSave;
        protected global::System.Web.UI.WebControls.TextBox txtTuKhoa;
        protected global::System.Web.UI.WebControls.Button cmdTuKhoa;
        protected global::System.Web.UI.WebControls.GridView gridCatalog;
        protected global::CutePager.Pager Pager1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
