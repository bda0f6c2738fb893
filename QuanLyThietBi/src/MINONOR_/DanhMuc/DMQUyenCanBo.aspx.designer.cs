namespace QuanLyThietBi.MINONOR_.DanhMuc
{
    public partial class DMQUyenCanBo
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;

        protected global::System.Web.UI.WebControls.HiddenField H_CatalogId;

        protected global::System.Web.UI.WebControls.TextBox txtTen;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.Button cmdSave;

        protected global::System.Web.UI.WebControls.GridView gridCatalog;

        protected global::CutePager.Pager Pager1;
    }
}
