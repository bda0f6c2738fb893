namespace QuanLyThietBi.MINONOR_.BaoCao
{
    public partial class XemTinhTrang
    {
        protected global::System.Web.UI.UpdatePanel uppanel1;
        protected global::System.Web.UI.WebControls.HiddenField H_PhongHocId;
        protected global::System.Web.UI.WebControls.CheckBox chkTrangThai;
        protected global::System.Web.UI.WebControls.DropDownList cboPhongHoc;
        protected global::System.Web.UI.WebControls.Repeater rpHoatDong;
        protected global::CutePager.Pager Pager1;
        protected global::System.Web.UI.WebControls.Button cmdPrint;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
