using QLTB.Data;
using QLTB.Entities;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace _elriLix.App_Code
{
    /// <summary>
    /// Fills drop-down lists from the data providers. Each list gets a placeholder at index 0 with
    /// value "0", which the lab page reads as nothing chosen.
    /// </summary>
    public class BindCatalog
    {
        public BindCatalog()
        {
        }

        /// <summary>
        /// The item values are MaPhong, which the lab page converts to int and uses as the room
        /// key.
        /// </summary>
        public static void BindPhongHoc(DropDownList cboCatalog)
        {
            TList<PhongHoc> phonghoc = DataRepository.PhongHocProvider.GetAll();
            cboCatalog.DataSource = phonghoc;
            cboCatalog.DataTextField = "TenPhong";
            cboCatalog.DataValueField = "MaPhong";
            cboCatalog.DataBind();

            ListItem li_Top10Phim = new ListItem();
            li_Top10Phim.Text = " -- Chọn Phòng --";
            li_Top10Phim.Value = "0";
            // The placeholder is inserted after DataBind, because binding rebuilds the items and
            // would drop one added earlier.
            cboCatalog.Items.Insert(0, li_Top10Phim);
        }
        /// <summary>
        /// The lab page resets this list to "0" after saving a report, so the placeholder value
        /// must not match a real MaLoaiTinhTrang.
        /// </summary>
        public static void BindLoaiTinhTrang(DropDownList cboCatalog)
        {
            TList<LoaiTinhTrang> loaitinhtrang = DataRepository.LoaiTinhTrangProvider.GetAll();
            cboCatalog.DataSource = loaitinhtrang;
            cboCatalog.DataTextField = "TenLoaiTinhTrang";
            cboCatalog.DataValueField = "MaLoaiTinhTrang";
            cboCatalog.DataBind();

            ListItem li_Top10Phim = new ListItem();
            li_Top10Phim.Text = " -- Chọn Loại tình trạng --";
            li_Top10Phim.Value = "0";
            cboCatalog.Items.Insert(0, li_Top10Phim);
        }
        public static void BindKieuSapXep(DropDownList cboCatalog)
        {
            int count = 0;
            // "1=1" selects every row, and the sort argument fixes the order by key.
            string whereClauseDown = "1=1";
            TList<KieuSapXep> kieusapxep = DataRepository.KieuSapXepProvider.GetPaged(whereClauseDown, "MaKieu ASC", 0, 0, out count);
            cboCatalog.DataSource = kieusapxep;
            cboCatalog.DataTextField = "TenKieu";
            cboCatalog.DataValueField = "MaKieu";
            cboCatalog.DataBind();

            ListItem li_Top10Phim = new ListItem();
            li_Top10Phim.Text = " -- Chọn Kiểu sắp xếp --";
            li_Top10Phim.Value = "0";
            cboCatalog.Items.Insert(0, li_Top10Phim);
        }
        public static void BindCanBo(DropDownList cboCatalog)
        {
            int count = 0;
            string whereClauseDown = "1=1";
            TList<CanBo> canbo = DataRepository.CanBoProvider.GetPaged(whereClauseDown, "MaCanBo ASC", 0, 0, out count);
            cboCatalog.DataSource = canbo;
            cboCatalog.DataTextField = "HoTen";
            cboCatalog.DataValueField = "MaCanBo";
            cboCatalog.DataBind();

            ListItem li_Top10Phim = new ListItem();
            li_Top10Phim.Text = " -- Chọn Cán bộ --";
            li_Top10Phim.Value = "0";
            cboCatalog.Items.Insert(0, li_Top10Phim);
        }
        public static void BindLopHocPhan(DropDownList cboCatalog)
        {
            int count = 0;
            string whereClauseDown = "1=1";
            TList<LopHocPhan> lophocphan = DataRepository.LopHocPhanProvider.GetPaged(whereClauseDown, "MaLopHP ASC", 0, 0, out count);
            cboCatalog.DataSource = lophocphan;
            cboCatalog.DataTextField = "TenLopHP";
            cboCatalog.DataValueField = "MaLopHP";
            cboCatalog.DataBind();

            ListItem li_Top10Phim = new ListItem();
            li_Top10Phim.Text = " -- Chọn Lớp học phần --";
            li_Top10Phim.Value = "0";
            cboCatalog.Items.Insert(0, li_Top10Phim);
        }
        public static void BindQuyenThanhVien(DropDownList cboCatalog)
        {
            int count = 0;
            string whereClauseDown = "1=1";
            TList<QuyenCanBo> quyencanbo = DataRepository.QuyenCanBoProvider.GetPaged(whereClauseDown, "MaQuyen ASC", 0, 0, out count);
            cboCatalog.DataSource = quyencanbo;
            cboCatalog.DataTextField = "TenQuyen";
            cboCatalog.DataValueField = "MaQuyen";
            cboCatalog.DataBind();

            ListItem li_Top10Phim = new ListItem();
            li_Top10Phim.Text = " -- Chọn Quyền cán bộ --";
            li_Top10Phim.Value = "0";
            cboCatalog.Items.Insert(0, li_Top10Phim);
        }
    }
}
