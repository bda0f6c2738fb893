namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLBangDiem
    {
        protected global::System.Web.UI.WebControls.Literal lblFileDinhKem;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button cmdUpload;
        protected global::System.Web.UI.WebControls.LinkButton cmdSave;
        protected global::System.Web.UI.WebControls.HiddenField H_MaLopHP;
        protected global::System.Web.UI.WebControls.GridView gvExcelFile;
    }
}
