namespace QuanLyThietBi.MINONOR_.BaoCao
{
    public partial class Danh_Sach_Bang_Diem
    {
        protected global::System.Web.UI.WebControls.Literal lblFileDinhKem;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button cmdUpload;
        protected global::System.Web.UI.WebControls.LinkButton cmdSave;
        protected global::System.Web.UI.WebControls.HiddenField H_MaLopHP;
        protected global::System.Web.UI.WebControls.GridView gvExcelFile;
    }
}
