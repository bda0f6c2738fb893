namespace QuanLyThietBi.MINONOR_.DanhMuc
{
    public partial class DMLopHocPhan
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;
        protected global::System.Web.UI.WebControls.TextBox txtMaLopHP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.DropDownList cboCanBo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtTen;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.Button cmdSave;
        protected global::System.Web.UI.WebControls.GridView gridCatalog;
        protected global::CutePager.Pager Pager1;
    }
}
