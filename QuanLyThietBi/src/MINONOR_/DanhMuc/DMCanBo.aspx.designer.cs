namespace QuanLyThietBi.MINONOR_.DanhMuc
{
    public partial class DMCanBo
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;
        protected global::System.Web.UI.WebControls.HiddenField H_MatKhau;
        protected global::System.Web.UI.WebControls.TextBox txtMaCanBo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.DropDownList cboQuyenCanBo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtTenTruyCap;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtMatKhau;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txtHoTen;
        protected global::System.Web.UI.WebControls.Button cmdSave;
        protected global::System.Web.UI.WebControls.GridView gridCatalog;
        protected global::CutePager.Pager Pager1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
