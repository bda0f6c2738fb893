using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using QLTB.Entities;
using QLTB.Data;
using _elriLix.App_Code;
using System.Data;
using QLTB.Data.Bases;
using System.Data.SqlClient;
using System.Globalization;
using System.Configuration;

namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLSuaChua : System.Web.UI.Page
    {
        private SqlConnection conn =
            new SqlConnection(ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindPhongHoc();
                Pager1.CurrentIndex = 1;
                BindHoatDong(Pager1.CurrentIndex);
                BindCatalog.BindLoaiTinhTrang(cboLoaiTinhTrang);
                BindCatalog.BindCanBo(cboCanBo);
                BindCatalog.BindCanBo(cboCanBoQuanLy);
            }
        }

        private void BindHoatDong(int PageNo)
        {
            int RecordCount = 0;
            string whereClause = "";
            // Hidden field "0" lists reports for every device; any other value limits them to
            // devices in that room. TryParse yields 0 on bad input, so the number put into the SQL
            // text is always an integer.
            switch (H_PhongHocId.Value)
            {
                case "0":
                    whereClause = whereClause + "MaThietBi in (Select MaThietBi from ThietBi)";
                    break;
                default:
                    {
                        int maPhongSo;
                        int.TryParse(H_PhongHocId.Value, out maPhongSo);
                        whereClause = whereClause + "MaThietBi in (Select MaThietBi from ThietBi where (MaPhong= " + maPhongSo + "))";
                    }
                    break;
            }
            // The pager is 1-based and the paged procedure 0-based, hence PageNo - 1. Reports are
            // listed newest update first.
            DataSet ds = DataRepository.Provider.ExecuteDataSet("HoatDongSuaChua_GetPaged", whereClause, "NgayCapNhat DESC",
                                                         PageNo - 1, Pager1.PageSize);
            rpHoatDong.DataSource = ds.Tables[0];           
            rpHoatDong.DataBind();
            // The second result table holds the total row count; if it is missing, the count stays
            // 0 and the pager is hidden.
            try
            {
                RecordCount = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
            }
            catch (Exception)
            {

            }
            Pager1.ItemCount = RecordCount;
            // The pager only shows when the results need more than one page.
            if (RecordCount > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;
        }
        protected void Pager1_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
            Pager1.CurrentIndex = currnetPageIndx;
            BindHoatDong(currnetPageIndx);
        }
        protected void cmdSave_OnClick(object sender, EventArgs e)
        {
            // The four text boxes carry the new device order for the rows and the four literals
            // the positions they had when bound. Joined with commas, they line up index by index:
            // the i-th device id takes the i-th old position.
            string ViTriHienThi = txtday1.Text + "," + txtday2.Text + "," + txtday3.Text + "," + txtday4.Text;
            string ViTriHienTai = litday1.Text + "," + litday2.Text + "," + litday3.Text + "," + litday4.Text;
            chuyenDoi(ViTriHienThi, ViTriHienTai);
            BindThietBi(H_PhongHocId.Value);
        }
        public void chuyenDoi(string str1, string str2)
        {
            string Sql = "";
            string[] mang, mang2;
            // Quotes, braces, brackets and "id:" are stripped so text such as [{"id":5},{"id":9}]
            // becomes "5,9", one device id per entry.
            str1 = str1.Replace("\"", "");
            str1 = str1.Replace("{", "");
            str1 = str1.Replace("}", "");
            str1 = str1.Replace("[", "");
            str1 = str1.Replace("]", "");
            str1 = str1.Replace("id:", "");
            mang = str1.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            mang2 = str2.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            // Nothing is written when the new order is empty; otherwise mang2 must have at least
            // as many entries as mang, or mang2[i] throws.
            if (str1.Length > 0)
            {
                for (int i = 0; i <= mang.Length-1; i++)
                {
                    Sql = String.Empty;
                    // The shared connection is opened and closed once per device, so each UPDATE
                    // runs on its own with no transaction around the whole reorder.
                    conn.Open();
                    try
                    {
                        Sql = "UPDATE ThietBi SET ViTri = @ViTri where MaThietBi = @MaThietBi";
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cmd.Connection = conn;
                            cmd.CommandText = Sql;
                            cmd.Parameters.AddWithValue("@ViTri", mang2[i]);
                            cmd.Parameters.AddWithValue("@MaThietBi", mang[i]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
        }
        protected void rpPhongHoc_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                // The Select command argument is the room's MaPhong; it is kept in H_PhongHocId so
                // later postbacks know which room is open.
                int phongId = Convert.ToInt32(e.CommandArgument);
                H_PhongHocId.Value = phongId.ToString();
                litPhong.Text = ": " + HttpUtility.HtmlEncode(DataRepository.PhongHocProvider.GetByMaPhong(phongId).TenPhong);
                BindThietBi(H_PhongHocId.Value);
                BindHoatDong(Pager1.CurrentIndex);
                BindPhongHoc();
                // While a room is open, the save-layout button is shown and the report button
                // hidden; editing a report reverses this.
                cmdLuu.Visible = true;
                cmdReport.Visible = false;
            }
        }
        private void BindThietBi(string maPhong)
        {
            string whereClause = "";
            int RecordCount = 0;
            // Room "0" means no room chosen yet; room 1 is shown and written back to the hidden
            // field so later postbacks use it too.
            if (maPhong == "0")
            {
                H_PhongHocId.Value = "1";
                maPhong = H_PhongHocId.Value;
            }
            int maPhongSo;
            int.TryParse(maPhong, out maPhongSo);
            whereClause = "MaPhong=" + maPhongSo;
            // Sorted by ViTri descending, so the first ten devices (highest positions) fill row
            // one and the last ten fill row four.
            TList<ThietBi> list = DataRepository.ThietBiProvider.GetPaged(whereClause, "ViTri DESC",
                                                                          0, 0, out RecordCount);
            // Cleared before rebuilding because the loops append; each literal ends up as up to ten
            // comma-separated ViTri values, e.g. "40,39,...,31", with no trailing comma.
            litday1.Text = "";
            litday2.Text = "";
            litday3.Text = "";
            litday4.Text = "";
            TList<ThietBi> ls1 = new TList<ThietBi>();
            // Each room is shown as four rows of ten; this and the next three loops read
            // list[0..39], stopping early when the room holds fewer than forty devices.
            for (int i = 0; i < 10 && i < list.Count; i++)
            {
                ls1.Add(list[i]);
                if (i == 9 || i == list.Count - 1)
                {
                    litday1.Text += list[i].ViTri;
                }
                else
                {
                    litday1.Text += list[i].ViTri + ",";
                }
            }
            rpDay1.DataSource = ls1;
            rpDay1.DataBind();

            TList<ThietBi> ls2 = new TList<ThietBi>();
            for (int j = 10; j < 20 && j < list.Count; j++)
            {
                ls2.Add(list[j]);
                if (j == 19 || j == list.Count - 1)
                {
                    litday2.Text += list[j].ViTri;
                }
                else
                {
                    litday2.Text += list[j].ViTri + ",";
                }
            }
            rpDay2.DataSource = ls2;
            rpDay2.DataBind();

            TList<ThietBi> ls3 = new TList<ThietBi>();
            for (int k = 20; k < 30 && k < list.Count; k++)
            {
                ls3.Add(list[k]);
                if (k == 29 || k == list.Count - 1)
                {
                    litday3.Text += list[k].ViTri;
                }
                else
                {
                    litday3.Text += list[k].ViTri + ",";
                }
            }
            rpDay3.DataSource = ls3;
            rpDay3.DataBind();

            TList<ThietBi> ls4 = new TList<ThietBi>();
            for (int l = 30; l < 40 && l < list.Count; l++)
            {
                ls4.Add(list[l]);
                if (l == 39 || l == list.Count - 1)
                {
                    litday4.Text += list[l].ViTri;
                }
                else
                {
                    litday4.Text += list[l].ViTri + ",";
                }
            }
            rpDay4.DataSource = ls4;
            rpDay4.DataBind();
        }
        private void BindPhongHoc()
        {
            TList<PhongHoc> list = DataRepository.PhongHocProvider.GetAll();
            rpPhongHoc.DataSource = list;
            rpPhongHoc.DataBind();
        }
        public string getTenCanBo(object ob)
        {
            string id = ob.ToString();
            return DataRepository.CanBoProvider.GetByMaCanBo(id).HoTen;
        }
        public string getTenThietBi(object ob)
        {
            string id = ob.ToString();
            return DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(id)).TenThietBi;
        }
        public string getLoaiTinhTrang(object ob)
        {
            string id = ob.ToString();
            return DataRepository.LoaiTinhTrangProvider.GetByMaLoaiTinhTrang(Convert.ToInt32(id)).TenLoaiTinhTrang;
        }
        public string getTenPhong(object ob)
        {
            string id = ob.ToString();
            return DataRepository.PhongHocProvider.GetByMaPhong(DataRepository.ThietBiProvider
                .GetByMaThietBi(Convert.ToInt32(id)).MaPhong).TenPhong;
        }
        public string getTinhTrang(object ob)
        {
            string id = ob.ToString();
            ThietBi tb = DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(id));
            // The returned markup goes into the page as is, so the device's state shows as a tick
            // or a cross image.
            if (tb.TrangThai)
                return "<html><img src=../../Images/checkk.png /></html>";
            return "<html><img src=../../Images/redx.png /></html>";
        }

        protected void rpHoatDong_OnItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Edit")
            {
                int idHDSC = Convert.ToInt32(e.CommandArgument);
                // The report id, device id and update date go into hidden fields because
                // cmdReport_OnClick rebuilds the entity from them, not from the database.
                H_HoatDongSuaChua.Value = idHDSC.ToString();
                cmdReport.Visible = true;
                cmdLuu.Visible = false;
                HoatDongSuaChua hdsc = DataRepository.HoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(idHDSC);
                H_NgayCapNhat.Value = hdsc.NgayCapNhat.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                H_MaThietBi.Value = hdsc.MaThietBi.ToString();
                ThietBi tb = DataRepository.ThietBiProvider.GetByMaThietBi(hdsc.MaThietBi);
                PhongHoc phong = DataRepository.PhongHocProvider.GetByMaPhong(tb.MaPhong);
                litCanBo.Text = "<font color=red>Quản lý " + HttpUtility.HtmlEncode(phong.TenPhong) + ": <b>" + HttpUtility.HtmlEncode(getTenCanBo(phong.MaCanBo)) + "</b></font>";
                cboLoaiTinhTrang.SelectedValue = hdsc.MaLoaiTinhTrang.ToString();
                txtGhiChu.Text = hdsc.GhiChu;
                cboCanBo.SelectedValue = hdsc.MaCanBo.ToString();
                chkTrangThai.Checked = tb.TrangThai;
                litTenThietBi.Text = "<font color=green>Thiết bị: <b>" + HttpUtility.HtmlEncode(tb.TenThietBi) + "</b></font>";

                ChiTietHoatDongSuaChua cthd = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(idHDSC);
                // The detail row may not exist yet, so the resolution fields keep whatever they
                // held before.
                if (cthd != null)
                {
                    txtHuongGiaiQuyet.Text = cthd.HuongGiaiQuyet;
                    cboCanBoQuanLy.SelectedValue = cthd.MaCanBoQuanLy;
                }


                BindHoatDong(Pager1.CurrentIndex);
            }
        }

        protected void cmdReport_OnClick(object sender, EventArgs e)
        {
            bool flag = false;
            HoatDongSuaChua hdsc = new HoatDongSuaChua();
            hdsc.MaHoatDongSuaChua = Convert.ToInt32(H_HoatDongSuaChua.Value);
            hdsc.MaThietBi = Convert.ToInt32(H_MaThietBi.Value);
            hdsc.MaLoaiTinhTrang = Convert.ToInt32(cboLoaiTinhTrang.SelectedValue);
            // TrangThai on the report is always stored as false here; the device's working state
            // goes to ThietBi further down.
            hdsc.TrangThai = false;
            // NgayCapNhat was kept as dd/MM/yyyy.
            hdsc.NgayCapNhat = DateTime.ParseExact(Common.StandardString(H_NgayCapNhat.Value), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            hdsc.GhiChu = txtGhiChu.Text;
            hdsc.MaCanBo = cboCanBo.SelectedValue;
            flag = DataRepository.HoatDongSuaChuaProvider.Update(hdsc);
            if (!flag)
            {
                WebMessage.Show("Báo cáo thất bại! Xem lại tiến trình!");
                return;
            }
            else
            {
                ChiTietHoatDongSuaChua cthdsc = new ChiTietHoatDongSuaChua();
                cthdsc.MaHoatDongSuaChua = hdsc.MaHoatDongSuaChua;
                // An empty choice leaves MaCanBoQuanLy unset on the new detail row.
                if (cboCanBoQuanLy.SelectedValue!="")
                {
                    cthdsc.MaCanBoQuanLy = cboCanBoQuanLy.SelectedValue;
                }
                cthdsc.NgaySuaChua = Common.GetServerDateTime();
                cthdsc.HuongGiaiQuyet = txtHuongGiaiQuyet.Text;
                // One detail row per report: update it if it exists, otherwise insert it.
                if (DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(hdsc.MaHoatDongSuaChua)!=null)
                {
                    DataRepository.ChiTietHoatDongSuaChuaProvider.Update(cthdsc);
                }
                else
                {
                    DataRepository.ChiTietHoatDongSuaChuaProvider.Insert(cthdsc);
                }

                string Sql = String.Empty;
                conn.Open();
                try
                {
                    // Only "1" or "0" is placed in the SQL text; the device id is passed as a
                    // parameter.
                    Sql = "UPDATE ThietBi SET TrangThai = " + (chkTrangThai.Checked? "1" : "0") + " where MaThietBi = @MaThietBi";
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = Sql;
                    cmd.Parameters.AddWithValue("@MaThietBi", H_MaThietBi.Value);
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    conn.Close();
                }

                // After a save the form is reset to the default entries ("0") and the lists
                // rebound. Page_Load does nothing more on a postback because of its IsPostBack
                // check.
                cboLoaiTinhTrang.SelectedValue = "0";
                txtGhiChu.Text = "";
                txtHuongGiaiQuyet.Text = "";
                chkTrangThai.Checked = false;
                cboCanBo.SelectedValue = "0";
                cmdReport.Visible = false;
                H_MaThietBi.Value = "";
                BindHoatDong(Pager1.CurrentIndex);
                BindThietBi(H_PhongHocId.Value);
                Page_Load(sender, e);
                WebMessage.Show("Cập nhật thông tin thành công!");
            }
        }
        public string getHuongGiaiQuyen(object ob)
        {
            int id = Convert.ToInt32(ob.ToString());
            ChiTietHoatDongSuaChua cthdsc = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(id);
            if (cthdsc!=null)
            {
                return cthdsc.HuongGiaiQuyet;  
            }
            else
            {
                return "Chờ cập nhật";
            }
        }
        public string getNgaySuaChua(object ob)
        {
            int id = Convert.ToInt32(ob.ToString());
            ChiTietHoatDongSuaChua cthdsc = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(id);
            if (cthdsc!=null)
            {
                // Either case counts the repair as still in progress, the same text used when
                // there is no detail row.
                if (cthdsc.NgaySuaChua.ToString() == "NULL" || cthdsc.NgaySuaChua.ToString()=="") return "Đang giải quyết";
                return Convert.ToDateTime(cthdsc.NgaySuaChua).ToString("dd/MM/yyyy");
            }
            else
            {
                return "Đang giải quyết";
            }            
        }
    }
}
