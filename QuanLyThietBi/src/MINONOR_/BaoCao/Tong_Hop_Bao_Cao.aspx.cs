/*
 * Builds a per-room summary: on first load every PhongHoc row from the provider is bound to two
 * repeaters. Each public get* helper takes a bound key as object, converts it through ToString and
 * runs its own provider query to return a count, a whole-number percentage or an HTML label.
 * rpPhongMay_OnItemDataBound adds a nested, paged list of each room's HoatDongSuaChua rows, newest
 * NgayCapNhat first. The repair helpers split activities the same way: one with a
 * ChiTietHoatDongSuaChua row counts as repaired, and one without counts as pending.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using QLTB.Data;
using QLTB.Entities;

namespace QuanLyThietBi.MINONOR_.BaoCao
{
    public partial class Tong_Hop_Bao_Cao : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            int totalrow = 0;

            string filter = "";
           

            // Empty filter and sort; the same list feeds both repeaters, so both sections show the
            // same rooms in the same order.
            TList<PhongHoc> lst = DataRepository.PhongHocProvider.GetPaged(filter, "", 0, 0, out totalrow);

            rpPhongMay.DataSource = lst;
            rpPhongMay.DataBind();

            rpPhongMayPhanMem.DataSource = lst;
            rpPhongMayPhanMem.DataBind();
        }

        public string getTenCanBo(object ob)
        {
            string ind = ob.ToString();

            return DataRepository.CanBoProvider.GetByMaCanBo(ind).HoTen;
        }

        public int getSoThietBi(object ob)
        {
            int ind = Convert.ToInt32(ob.ToString());

            return DataRepository.ThietBiProvider.Find("MaPhong=" + ind).Count;
        }

        public int getSoPhanMem(object ob)
        {
            int ind = Convert.ToInt32(ob.ToString());

            return DataRepository.PhongHocPhanMemProvider.Find("MaPhong=" + ind).Count;
        }

        public string getDanhGiaPhanMem(object ob)
        {
            int ind = Convert.ToInt32(ob.ToString());

            TList<PhongHocPhanMem> lst = DataRepository.PhongHocPhanMemProvider.Find("MaPhong=" + ind);

            // Bands are tested from the highest down so each count gets exactly one label: above
            // 30 red, 21–30 orange, 11–20 green, 10 or fewer (including 0) brown; for example 25
            // rows fail the first test and pass the second, giving orange.
            if (lst.Count > 30)
            {
                return "<font color='red'>Quá tải</font>";
            }
            if (lst.Count > 20)
            {
                return "<font color='orange'>Tương đối nhiều</font>";
            }
            if (lst.Count > 10)
            {
                return "<font color='green'>Bình thường</font>";
            }

            return "<font color='brown'>Quá ít</font>";
        }

        public int getSoLanSuaChua(object ob)
        {
            string ind = ob.ToString();

            int totalrow = 0;

            string filter = "";

            // Counts detail rows of repair activities on any device whose MaPhong is this room;
            // the key goes through Convert.ToInt32 first, so a non-numeric value throws before any
            // query runs.
            filter = "MaHoatDongSuaChua in (select MaHoatDongSuaChua from HoatDongSuaChua where MaThietBi in (Select MaThietBi from ThietBi where MaPhong = " + Convert.ToInt32(ind) + "))";

            TList<ChiTietHoatDongSuaChua> lst = DataRepository.ChiTietHoatDongSuaChuaProvider.GetPaged(filter, "", 0, 0, out totalrow);
            
            return lst.Count;
        }

        public int getSoThietBiBaoCao(object ob)
        {
            string ind = ob.ToString();

            int totalrow = 0;

            string filter = "";

            // Counts every repair activity on this room's devices, whether or not it has a detail
            // row.
            filter = "MaThietBi in (Select MaThietBi from ThietBi where MaPhong = " + Convert.ToInt32(ind) + ")";

            TList<HoatDongSuaChua> lst = DataRepository.HoatDongSuaChuaProvider.GetPaged(filter, "", 0, 0, out totalrow);

            return lst.Count;
        }
        public int getSoLanChoSuaChua(object ob)
        {
            string ind = ob.ToString();
            
            int totalrow = 0;

            string filter = "";

            // Pending activities: those on this room's devices with no matching
            // ChiTietHoatDongSuaChua row.
            filter = "MaHoatDongSuaChua not in (select MaHoatDongSuaChua from ChiTietHoatDongSuaChua) and MaThietBi in (Select MaThietBi from ThietBi where MaPhong = " + Convert.ToInt32(ind) + ")";

            TList<HoatDongSuaChua> lst = DataRepository.HoatDongSuaChuaProvider.GetPaged(filter, "", 0, 0, out totalrow);

            return lst.Count;
        }

        public int getPhanTramChoSuaChua(object ob)
        {
            // Prevents division by zero when the room has neither repaired nor pending records.
            if (getSoLanSuaChua(ob) + getSoLanChoSuaChua(ob) == 0)
            {
                return 0;
            }
            int kq;

            int tong = getSoLanSuaChua(ob) + getSoLanChoSuaChua(ob);
            int solan = getSoLanChoSuaChua(ob);

            // Integer division truncates: with 3 repaired and 4 pending, tong is 7 and this gives
            // 400 / 7 = 57, while getPhanTramDaSuaChua gives 300 / 7 = 42, so the two percentages
            // can sum to less than 100.
            kq = (solan*100) / (tong);

            return kq;

        }

        public int getPhanTramDaSuaChua(object ob)
        {
            if (getSoLanSuaChua(ob) + getSoLanChoSuaChua(ob) == 0)
            {
                return 0;
            }
            int kq;

            int tong = getSoLanSuaChua(ob) + getSoLanChoSuaChua(ob);
            int solan = getSoLanSuaChua(ob);

            kq = (solan * 100) / (tong);

            return kq;

        }

        public string getDanhGiaSuaChua(object ob)
        {
            string ind = ob.ToString();

            int totalrow = 0;

            string filter = "";

            filter = "MaHoatDongSuaChua not in (select MaHoatDongSuaChua from ChiTietHoatDongSuaChua) and MaThietBi in (Select MaThietBi from ThietBi where MaPhong = " + Convert.ToInt32(ind) + ")";

            TList<HoatDongSuaChua> lst = DataRepository.HoatDongSuaChuaProvider.GetPaged(filter, "", 0, 0, out totalrow);

            // Compares pending activities with three times the room's device count: with 5 devices
            // the limit is 15, so 14 pending gives the first label and 15 the second; zero pending
            // always gives the first label, even for a room with no devices.
            if (lst.Count == 0 || lst.Count < getSoThietBi(ob) * 3)
            {
                return "Bình thường";
            }
            return "Hư hỏng nhiều";

        }
        protected void rpPhongMay_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no data row or these controls, so only item
            // rows are processed.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
       
                HiddenField H_MaPhong = e.Item.FindControl("H_MaPhong") as HiddenField;


                Repeater rpThietBi = e.Item.FindControl("rpThietBi") as Repeater;

                SiteUtils.CollectionPager pager = e.Item.FindControl("pager") as SiteUtils.CollectionPager;


                int totalrow = 0;

                // H_MaPhong holds this item's room key and must parse as an integer.
                string filter = "MaThietBi in (select MaThietBi from ThietBi where MaPhong = " + Convert.ToInt32(H_MaPhong.Value) + ")";

                TList<HoatDongSuaChua> lst = DataRepository.HoatDongSuaChuaProvider.GetPaged(filter, "NgayCapNhat     DESC", 0, 0,out totalrow);
                
                 // The pager holds the full activity list and exposes only the current page
                 // through DataSourcePaged, which is what the nested repeater binds.
                 pager.DataSource = lst;
                pager.BindToControl = rpThietBi;
                rpThietBi.DataSource = pager.DataSourcePaged;
                rpThietBi.DataBind();



            }
        }

        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            int intCurrentIndex = Convert.ToInt32(e.CommandArgument);
          
        }
        protected void cmdPrint_OnClick(object sender, EventArgs e)
        {

            // The startup script calls PrintDiv in the browser after this partial postback;
            // Page_Load rebinds only when IsPostBack is false.
            ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "onclick", "PrintDiv()", true);
            Page_Load(sender, e);            

        }

        public string getTenThietBi(object ob)
        {
            string ind = ob.ToString();

            ThietBi tb = DataRepository.ThietBiProvider.GetByMaThietBi(Convert.ToInt32(ind));

            return tb.TenThietBi;
        }
        public string getNgaySuaChua(object ob)
        {
            string ind = ob.ToString();

            ChiTietHoatDongSuaChua ct = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(Convert.ToInt32(ind));
           
            if (ct != null)
            {
                // A detail row means the activity was repaired; its date is shown as two-digit
                // day, two-digit month and four-digit year, and with no row the red-X image HTML
                // is returned instead.
                return  Convert.ToDateTime(ct.NgaySuaChua).ToString("dd/MM/yyyy");
            }
            return "<center><img src='../../Images/redx.png' /></center>";
        }

        public string getHuongGiaiQuyet(object ob)
        {

            string ind = ob.ToString();

            ChiTietHoatDongSuaChua ct = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(Convert.ToInt32(ind));

            if (ct != null)
            {
                return ct.HuongGiaiQuyet;
            }
            return "<center><img src='../../Images/redx.png' /></center>";
        }

        public int getSoLanSuaChuaThietBi(object ob)
        {
            int ind = Convert.ToInt32(ob.ToString());

            // Counts repair activities for a single device rather than for a room.
            TList<HoatDongSuaChua> lst = DataRepository.HoatDongSuaChuaProvider.Find("MaThietBi=" + ind);

            return lst.Count;
        }
    
        
    }
}
