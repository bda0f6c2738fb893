namespace QuanLyThietBi.MINONOR_.BaoCao
{
    public partial class DanhSachPhanMem
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;
        protected global::System.Web.UI.WebControls.Literal litPhong;
        protected global::System.Web.UI.WebControls.LinkButton cmdTaoPhanMem;
        protected global::System.Web.UI.WebControls.DropDownList cboPhongHoc;
        protected global::System.Web.UI.WebControls.HiddenField H_CatalogId;
        protected global::System.Web.UI.WebControls.Panel pnPhanMem;
        protected global::System.Web.UI.WebControls.HiddenField H_PhongHocId;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Repeater rpPhongHoc;
        protected global::System.Web.UI.WebControls.Panel pnThemPhanMem;
        protected global::System.Web.UI.WebControls.TextBox txtTen;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtDungLuong;
        protected global::System.Web.UI.WebControls.TextBox txtDuongDan;
        protected global::System.Web.UI.WebControls.TextBox txtGhiChu;
        protected global::System.Web.UI.WebControls.Button cmdSave;
        protected global::System.Web.UI.WebControls.LinkButton cmdThemPhanMem;
        protected global::System.Web.UI.WebControls.Button cmdLuu;
        protected global::System.Web.UI.WebControls.Repeater rpDSPhanMem;
        protected global::System.Web.UI.WebControls.Panel pnDSPhanMem;
        protected global::System.Web.UI.WebControls.Repeater rpPhanMem;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
