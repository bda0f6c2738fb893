namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLSuaChua
    {
        protected global::System.Web.UI.WebControls.HiddenField H_PhongHocId;
        protected global::System.Web.UI.WebControls.Image img1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Literal litPhong;
        protected global::System.Web.UI.WebControls.Repeater rpPhongHoc;
        protected global::System.Web.UI.WebControls.TextBox txtday1;
        protected global::System.Web.UI.WebControls.Literal litday1;
        protected global::System.Web.UI.WebControls.TextBox txtday2;
        protected global::System.Web.UI.WebControls.Literal litday2;
        protected global::System.Web.UI.WebControls.TextBox txtday3;
        protected global::System.Web.UI.WebControls.Literal litday3;
        protected global::System.Web.UI.WebControls.TextBox txtday4;
        protected global::System.Web.UI.WebControls.Literal litday4;
        protected global::System.Web.UI.WebControls.Repeater rpHoatDong;
        protected global::CutePager.Pager Pager1;
        protected global::System.Web.UI.WebControls.Button cmdLuu;
        protected global::System.Web.UI.WebControls.Repeater rpDay1;
        protected global::System.Web.UI.WebControls.Repeater rpDay2;
        protected global::System.Web.UI.WebControls.Repeater rpDay3;
        protected global::System.Web.UI.WebControls.Repeater rpDay4;
        protected global::System.Web.UI.WebControls.HiddenField H_MaThietBi;
        protected global::System.Web.UI.WebControls.HiddenField H_HoatDongSuaChua;
        protected global::System.Web.UI.WebControls.Literal litCanBo;
        protected global::System.Web.UI.WebControls.Literal litTenThietBi;
        protected global::System.Web.UI.WebControls.DropDownList cboLoaiTinhTrang;
        protected global::System.Web.UI.WebControls.DropDownList cboCanBo;
        protected global::System.Web.UI.WebControls.DropDownList cboCanBoQuanLy;
        protected global::System.Web.UI.WebControls.CheckBox chkTrangThai;
        protected global::System.Web.UI.WebControls.TextBox txtGhiChu;
        protected global::System.Web.UI.WebControls.TextBox txtHuongGiaiQuyet;
        protected global::System.Web.UI.WebControls.HiddenField H_NgayCapNhat;
        protected global::System.Web.UI.WebControls.Button cmdReport;
    }
}
