/*
 * Holds message text for the pages: two plain status words and a set of complete JavaScript alert
 * statements.
 */
namespace _elriLix.App_Code
{
    //application constants
    public class Constant
    {

        public const string THANHCONG = "Thành Công";
        public const string THATBAI = "Thất Bại";
        public const string NGUOIDUNG_CAPNHAT_THANHCONG = "alert('Cập nhật Người dùng thành công!');";
        public const string NGUOIDUNG_CAPNHAT_THATBAI = "alert('Cập nhật Người dùng không thành công!');";
        public const string NGUOIDUNG_XOA_THANHCONG = "alert('Xóa Người dùng thành công!');";
        public const string NGUOIDUNG_XOA_THATBAI = "alert('Xóa Người dùng không thành công!');";
        /// <summary>
        /// Each alert value is a full statement ending in a semicolon. The pages pass it directly
        /// as the script to ScriptManager.RegisterStartupScript with script tags added, so it must
        /// stay valid JavaScript, and an apostrophe in a message would end the quoted string.
        /// </summary>
        public const string CAPNHAT_THANHCONG = "alert('Cập nhật thành công!');";
        public const string CAPNHAT_THATBAI = "alert('Cập nhật không thành công!');";
        public const string XOA_THANHCONG = "alert('Xóa thành công!');";
        public const string XOA_THATBAI = "alert('Xóa không thành công!');";
        public const string TENTRUYCAPDATONTAI = "alert('Tên truy cập đã tồn tại, xin vui lòng chọn tên khác!');";
        public const string LOPHOCPHAN_KHONGTONTAI = "alert('Lớp học phần này không tồn tại, xin vui lòng chọn tên khác!');"; 
        public const string MATKHAU_THATBAI = "alert('Mật khẩu nhập vào không chính xác. Xin vui lòng nhập lại mật khẩu khác!');"; 
        public const string MATKHAUXACNHAN_THATBAI = "alert('Mật khẩu mới và mật khẩu xác nhận nhập vào không giống nhau. Xin vui lòng nhập lại mật khẩu khác!');";
    }
}
