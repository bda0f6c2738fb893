namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class CNThoiKhoaBieu
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.HiddenField H_CatalogId;
        protected global::System.Web.UI.WebControls.Button Button4;
        protected global::System.Web.UI.WebControls.Button cmdLuu;
        protected global::System.Web.UI.WebControls.TextBox txtMaLopHP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtThoiGian;
        protected global::System.Web.UI.WebControls.ImageButton ImageNgayChiDinh;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
        protected global::System.Web.UI.WebControls.TextBox txtTuTiet;
        protected global::System.Web.UI.WebControls.LinkButton cmdTuUp;
        protected global::System.Web.UI.WebControls.LinkButton cmdTuDown;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtDenTiet;
        protected global::System.Web.UI.WebControls.LinkButton cmdDenUp;
        protected global::System.Web.UI.WebControls.LinkButton cmdDenDown;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.DropDownList cboPhong;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    }
}
