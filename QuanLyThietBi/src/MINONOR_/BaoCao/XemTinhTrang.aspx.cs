/*
 * Shows a paged list of repair activity records for the signed-in staff member, filtered by room
 * and, optionally, by device status. Page_Load fills the room dropdown and binds page 1. The
 * dropdown, checkbox and pager handlers each set Pager1.CurrentIndex and call BindHoatDong, which
 * builds a where clause from the hidden room id and the checkbox and asks the paged stored
 * procedure for the rows and a total. The public get* methods each take a bound id value and turn
 * it into display text through further provider lookups.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using QLTB.Data;
using QLTB.Entities;
using _elriLix.App_Code;
using System.Data;

namespace QuanLyThietBi.MINONOR_.BaoCao
{
    public partial class XemTinhTrang : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the dropdown selection and the pager state
            // from being overwritten on postbacks.
            if (!IsPostBack)
            {
                BindCatalog.BindPhongHoc(cboPhongHoc);
                Pager1.CurrentIndex = 1;
                BindHoatDong(Pager1.CurrentIndex);
            }
        }
        protected void cboPhongHoc_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is copied into the hidden field because BindHoatDong reads the room
            // only from there, not from the dropdown.
            H_PhongHocId.Value = cboPhongHoc.SelectedValue;
            // Any filter change returns to page 1, since the old page number may be past the end
            // of the new result set.
            Pager1.CurrentIndex = 1;
            BindHoatDong(Pager1.CurrentIndex);
        }
        
        private void BindHoatDong(int PageNo)
        {
            int totalRows = 0;

            string _whereClause = "";
            // The value "0" selects devices in every room, and any other value is treated as a
            // room id.
            switch (H_PhongHocId.Value)
            {
                //Tất cả
                case "0": _whereClause += "MaThietBi in (Select MaThietBi from ThietBi)";
                    break;
                default:
                    int maPhong;
                    // If parsing fails, TryParse leaves maPhong at 0, so the clause asks for room
                    // 0.
                    int.TryParse(H_PhongHocId.Value, out maPhong);
                    _whereClause = _whereClause + "MaThietBi in (Select MaThietBi from ThietBi where (MaPhong= " + maPhong + "))"; break;
            }
            if (chkTrangThai.Checked == true)
            {
                // This is appended with "and", so it narrows the room clause to devices whose
                // TrangThai is 0.
                _whereClause += " and MaThietBi in (Select MaThietBi from ThietBi where TrangThai=0)";

            }
            // Every query is limited to records whose MaCanBo equals the "Id" value from
            // Common.GetKeyUserInfo.
            _whereClause = _whereClause + " and MaCanBo='" + Common.GetKeyUserInfo("Id") + "'";              

            // The pager is 1-based but the procedure takes a 0-based page index, hence PageNo - 1.
            // For example, PageNo 3 with PageSize 10 requests index 2. Rows are sorted newest
            // NgayCapNhat first.
            DataSet ds = DataRepository.Provider.ExecuteDataSet("HoatDongSuaChua_GetPaged", _whereClause, "NgayCapNhat DESC", PageNo - 1, Pager1.PageSize);

            rpHoatDong.DataSource = ds.Tables[0];
            rpHoatDong.DataBind();
            try
            {
                // The second result table holds the total row count in its first cell. If that
                // cell is absent, the exception is swallowed and totalRows stays 0.
                totalRows = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
            }
            catch (Exception) { }

            Pager1.ItemCount = totalRows;
            // The pager is hidden when everything fits on one page. For example, 10 rows with
            // PageSize 10 hides it, and 11 rows shows it.
            if (totalRows <= Pager1.PageSize)
                Pager1.Visible = false;
            else
                Pager1.Visible = true;
        }

        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            // The command argument carries the requested 1-based page number.
            int PageNo = Convert.ToInt32(e.CommandArgument);
            Pager1.CurrentIndex = PageNo;
            BindHoatDong(PageNo);
        }
        public string getTenThietBi(object ob)
        {
            string catalog_id = ob.ToString();
            return DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(catalog_id)).TenThietBi;
        }
        public string getLoaiTinhTrang(object ob)
        {
            string catalog_id = ob.ToString();
            return DataRepository.LoaiTinhTrangProvider.GetByMaLoaiTinhTrang(Convert.ToInt32(catalog_id)).TenLoaiTinhTrang;
        }
        public string getTenPhong(object ob)
        {
            string catalog_id = ob.ToString();
            // This takes two lookups: the device supplies MaPhong, which is then used to load the
            // room name.
            return DataRepository.PhongHocProvider.GetByMaPhong(DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(catalog_id)).MaPhong).TenPhong;
        }

        public string getTinhTrang(object ob)
        {
            string catalog_id = ob.ToString();
            ThietBi q = DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(catalog_id));
            // Returns an img markup string: the check icon when the device's TrangThai is true,
            // and the red cross otherwise.
            if (q.TrangThai == true)
                return "<html><img src=../../Images/checkk.png /></html>";
            else
            {
                return "<html><img src=../../Images/redx.png /></html>";
            }
        }

        protected void chkTrangThai_OnCheckedChanged(object sender, EventArgs e)
        {
            Pager1.CurrentIndex = 1;
            BindHoatDong(Pager1.CurrentIndex);
        }

        protected void cmdPrint_OnClick(object sender, EventArgs e)
        {
            // Registers PrintDiv() to run in the browser after the partial update.
            ScriptManager.RegisterStartupScript(uppanel1, this.GetType(), "onclick", "PrintDiv()", true);
        }

        public string getHuongGiaiQuyen(object ob)
        {
            int catalog_id = Convert.ToInt32(ob.ToString());
            ChiTietHoatDongSuaChua q = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(catalog_id);
            // A missing detail record means the activity has no resolution yet, so placeholder
            // text is returned instead.
            if (q != null)
            {
                return q.HuongGiaiQuyet;
            }
            else
            {
                return "Chờ cập nhật";
            }

        }
        public string getNgaySuaChua(object ob)
        {
            int catalog_id = Convert.ToInt32(ob.ToString());
            ChiTietHoatDongSuaChua q = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(catalog_id);
            if (q != null)
            {
                // An unset repair date is detected by comparing NgaySuaChua's string form with
                // "NULL" or empty. Otherwise the date is shown as dd/MM/yyyy.
                if (q.NgaySuaChua.ToString() == "NULL" || q.NgaySuaChua.ToString()=="")
                {
                    return "Đang giải quyết";
                }
                else
                {
                    return Convert.ToDateTime(q.NgaySuaChua).ToString("dd/MM/yyyy");
                }
            }
            else
            {
                return "Đang giải quyết";
            }

        }


    }
}
