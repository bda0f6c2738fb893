using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

// Import NetTiers namespace
using QLTB.Entities;
using QLTB.Data;

using System.Data.SqlClient;

namespace QuanLyThietBi.MINONOR_.BaoCao
{
    /// <summary>
    /// Lab status page: pick a room, show its machines in four rows of ten, and file a fault report
    /// for a machine that has no open report.
    /// </summary>
    public class TinhTrangHoatDong : System.Web.UI.Page
    {
        protected Literal litPhong;
        protected LinkButton cmdTinhTrang;
        protected DropDownList cboPhongHoc;
        protected Image img1;
        protected Image Image1;
        protected TextBox txtday1;
        protected Literal litday1;
        protected TextBox txtday2;
        protected Literal litday2;
        protected TextBox txtday3;
        protected Literal litday3;
        protected TextBox txtday4;
        protected Literal litday4;
        protected Repeater rpDay1;
        protected Repeater rpDay2;
        protected Repeater rpDay3;
        protected Repeater rpDay4;
        protected HiddenField H_MaThietBi;
        protected Literal litCanBo;
        protected Literal litTenThietBi;
        protected DropDownList cboLoaiTinhTrang;
        protected TextBox txtGhiChu;
        protected Button cmdLuu;

        SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString);
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                _elriLix.App_Code.BindCatalog.BindPhongHoc(cboPhongHoc);
                _elriLix.App_Code.BindCatalog.BindLoaiTinhTrang(cboLoaiTinhTrang);
                cmdLuu.Enabled = false;
            }
        }

        #region ThietBi
        /// <summary>
        /// The four handlers are identical, one per row repeater, so a change to one belongs in all
        /// four.
        /// </summary>
        protected void rpThietBi1_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int index_thietbi = Convert.ToInt32(e.CommandArgument);
                // The hidden field carries the chosen id to cmdReport_OnClick on the next
                // postback.
                this.H_MaThietBi.Value = index_thietbi.ToString();
                litTenThietBi.Text = "Tên thiết bị: <font color=red>" + DataRepository.ThietBiProvider.GetByMaThietBi(index_thietbi).TenThietBi + "</font>";
                // The button is enabled before the check on purpose, because kiemTraHong turns it
                // back off when the machine already has a report.
                cmdLuu.Enabled = true;
                kiemTraHong(H_MaThietBi.Value);
            }


        }

        public void kiemTraHong(string maThietBi)
        {
            int count = 0;
            string whereClauseDown = "";
            // TrangThai=0 is the value cmdReport_OnClick writes to ThietBi, so a match means the
            // machine is already reported or under repair.
            whereClauseDown = "MaThietBi=" + Convert.ToInt32(maThietBi) + " and TrangThai=0";
            TList<ThietBi> thietBiList = DataRepository.ThietBiProvider.GetPaged(whereClauseDown, "", 0, 0, out count);
            if (thietBiList.Count > 0)
            {
                cmdLuu.Enabled = false;
                _elriLix.App_Code.WebMessage.Show("Thiết bị đã được báo cáo hoặc đang trong quá trình sửa chữa! Mời chọn thiết bị khác!");
            }

        }
        protected void rpThietBi2_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int index_thietbi = Convert.ToInt32(e.CommandArgument);
                this.H_MaThietBi.Value = index_thietbi.ToString();
                litTenThietBi.Text = "Tên thiết bị: <font color=red>" + DataRepository.ThietBiProvider.GetByMaThietBi(index_thietbi).TenThietBi + "</font>";
                cmdLuu.Enabled = true;
                kiemTraHong(H_MaThietBi.Value);
            }
        }

        protected void rpThietBi3_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int index_thietbi = Convert.ToInt32(e.CommandArgument);
                this.H_MaThietBi.Value = index_thietbi.ToString();
                litTenThietBi.Text = "Tên thiết bị: <font color=red>" + DataRepository.ThietBiProvider.GetByMaThietBi(index_thietbi).TenThietBi + "</font>";
                cmdLuu.Enabled = true;
                kiemTraHong(H_MaThietBi.Value);
            }


        }

        protected void rpThietBi4_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                int index_thietbi = Convert.ToInt32(e.CommandArgument);
                this.H_MaThietBi.Value = index_thietbi.ToString();
                litTenThietBi.Text = "Tên thiết bị: <font color=red>" + DataRepository.ThietBiProvider.GetByMaThietBi(index_thietbi).TenThietBi + "</font>";
                cmdLuu.Enabled = true;
                kiemTraHong(H_MaThietBi.Value);
            }


        }
        #endregion

        protected void cmdReport_OnClick(object sender, EventArgs e)
        {
            bool success = false;
            HoatDongSuaChua hoatdong = new HoatDongSuaChua();
            hoatdong.MaThietBi = Convert.ToInt32(H_MaThietBi.Value);
            hoatdong.MaLoaiTinhTrang = Convert.ToInt32(cboLoaiTinhTrang.SelectedValue);
            hoatdong.TrangThai = false;
            hoatdong.NgayCapNhat = _elriLix.App_Code.Common.GetServerDateTime();
            hoatdong.GhiChu = txtGhiChu.Text;
            hoatdong.MaCanBo = _elriLix.App_Code.Common.GetKeyUserInfo("Id");
            success = DataRepository.HoatDongSuaChuaProvider.Insert(hoatdong);
            if (!success)
            {
                _elriLix.App_Code.WebMessage.Show("Báo cáo thất bại! Xem lại tiến trình!");
            }
            else
            {
                // ThietBi is marked only after the report row is saved, so a failed insert leaves
                // the machine selectable.
                string query = string.Empty;
                conn.Open();
                try
                {
                    query = "UPDATE ThietBi SET TrangThai = 0 where MaThietBi = @MaThietBi";
                    SqlCommand command = new SqlCommand();
                    command.Connection = conn;
                    command.CommandText = query;
                    command.Parameters.AddWithValue("@MaThietBi", H_MaThietBi.Value);
                    command.ExecuteNonQuery();
                }
                finally
                {
                    conn.Close();
                }
                // "0" is the placeholder item BindLoaiTinhTrang puts at the top.
                cboLoaiTinhTrang.SelectedValue = "0";
                txtGhiChu.Text = "";
                H_MaThietBi.Value = "";
                // Rebinding reloads the room so the rows and position lists show the machine as
                // reported.
                BindThietBi(cboPhongHoc.SelectedValue);
                Page_Load(sender,e);
                _elriLix.App_Code.WebMessage.Show("Báo cáo thành công! Cán bộ Quản lý sẽ kiểm tra thiết bị và báo cáo lại sau thời gian từ 3 đến 5 ngày. Xin cảm ơn!");
                cmdLuu.Enabled = false;
            }
            
        }
        protected void cboPhongHoc_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            int maPhong = Convert.ToInt32(cboPhongHoc.SelectedValue);
            // The count covers every machine in the room, reported or not.
            litPhong.Text = "của <font color=red>Phòng máy tính " + maPhong + "</font>(" + DataRepository.ThietBiProvider.Find("MaPhong=" + maPhong).Count + " máy)";
            BindThietBi(cboPhongHoc.SelectedValue);
            PhongHoc phong = DataRepository.PhongHocProvider.GetByMaPhong(maPhong);
            // When no room matches, the manager line keeps its previous text.
            if (phong != null)
            {
                litCanBo.Text = "<font color=green>Cán bộ Quản lý " + phong.TenPhong + ": <b>" + DataRepository.CanBoProvider.GetByMaCanBo(phong.MaCanBo).HoTen + "</b></font>";
            }
        }

        #region
        /// <summary>
        /// str1 carries machine ids in a JSON-like form and str2 the new positions, paired by
        /// index, so str2 needs at least as many entries. Quotes are removed first so that "id":
        /// becomes id: before that is stripped. For example, [{"id":5},{"id":7}] ends as "5,7";
        /// with str2 "3,4", machine 5 gets ViTri 3 and machine 7 gets 4.
        /// </summary>
        public void chuyenDoi(string str1, string str2)
        {
            str1 = str1.Replace("\"", "");
            str1 = str1.Replace("{", "");
            str1 = str1.Replace("}", "");
            str1 = str1.Replace("[", "");
            str1 = str1.Replace("]", "");
            str1= str1.Replace("id:", "");
            String[] MaThietBi = str1.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            String[] counter = str2.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // Nothing is updated when no ids remain after stripping.
            if (str1.Length > 0)
            {
                for (int i = 0; i <= MaThietBi.Length - 1; i++)
                {
                    string query = string.Empty;
                    // The shared connection is opened and closed around each command, so each
                    // position is written on its own.
                    conn.Open();
                    try
                    {
                        query = "UPDATE ThietBi SET ViTri = @ViTri where MaThietBi = @MaThietBi";
                        SqlCommand command = new SqlCommand();
                        command.Connection = conn;
                        command.CommandText = query;
                        command.Parameters.AddWithValue("@ViTri", counter[i]);
                        command.Parameters.AddWithValue("@MaThietBi", MaThietBi[i]);
                        command.ExecuteNonQuery();
                    }
                    finally
                    {
                        conn.Close();
                    }

                }

            }
        }

        private void BindThietBi(string maPhong)
        {
            string whereClauseDown = "";
          
            int count = 0;


            // "0" is the choose-a-room placeholder; the rows then keep whatever they showed
            // before.
            if (maPhong != "0")
                whereClauseDown += "MaPhong=" + Convert.ToInt32(maPhong);
            else { return; }

            // Rows are cut from this list by index: 0–9 fill row one, 10–19 row two, 20–29 row
            // three and 30–39 row four; a room with fewer machines leaves later rows short or
            // empty. Sorting by ViTri DESC puts the highest positions in row one.
            TList<ThietBi> thietBiList = DataRepository.ThietBiProvider.GetPaged(whereClauseDown, "ViTri DESC", 0, 0, out count);
            // The loops below append to these, so they are cleared first; otherwise the positions
            // of the previously shown room would stay in front.
            litday1.Text = "";
            litday2.Text = "";
            litday3.Text = "";
            litday4.Text = "";
            TList<ThietBi> tthietbi1 = new TList<ThietBi>();
            for (int i = 0; i < 10 && i < thietBiList.Count; i++)
            {
                tthietbi1.Add(thietBiList[i]);
                // There is no comma after the last item: positions 40 down to 31 give
                // "40,39,...,31".
                if(i==9 || i == thietBiList.Count - 1)
                    litday1.Text = litday1.Text + thietBiList[i].ViTri;
                else
                    litday1.Text = litday1.Text + thietBiList[i].ViTri+",";
            }

            rpDay1.DataSource = tthietbi1;
            rpDay1.DataBind();


            TList<ThietBi> tthietbi2 = new TList<ThietBi>();
            for (int i = 10; i < 20 && i < thietBiList.Count; i++)
            {
                tthietbi2.Add(thietBiList[i]);

                if (i == 19 || i == thietBiList.Count - 1)
                    litday2.Text = litday2.Text + thietBiList[i].ViTri;
                else
                    litday2.Text = litday2.Text + thietBiList[i].ViTri + ",";
            }

            rpDay2.DataSource = tthietbi2;
            rpDay2.DataBind();


            TList<ThietBi> tthietbi3 = new TList<ThietBi>();
            for (int i = 20; i < 30 && i < thietBiList.Count; i++)
            {
                tthietbi3.Add(thietBiList[i]);

                if (i == 29 || i == thietBiList.Count - 1)
                    litday3.Text = litday3.Text + thietBiList[i].ViTri;
                else
                    litday3.Text = litday3.Text + thietBiList[i].ViTri + ",";
            }

            rpDay3.DataSource = tthietbi3;
            rpDay3.DataBind();


            TList<ThietBi> tthietbi4 = new TList<ThietBi>();
            for (int i = 30; i < 40 && i < thietBiList.Count; i++)
            {
                tthietbi4.Add(thietBiList[i]);

                if (i == 39 || i == thietBiList.Count - 1)
                    litday4.Text = litday4.Text + thietBiList[i].ViTri;
                else
                    litday4.Text = litday4.Text + thietBiList[i].ViTri + ",";
            }

            rpDay4.DataSource = tthietbi4;
            rpDay4.DataBind();

        }

        /// <summary>
        /// Returns the note of the first repair record the provider finds for the machine, or an
        /// empty string when there is none. ob must convert to an int.
        /// </summary>
        public string getHoverTrangThai(object ob)
        {
            int ID = Convert.ToInt32(ob.ToString());

            TList<HoatDongSuaChua> hoatdongsuachua = DataRepository.HoatDongSuaChuaProvider.Find("MaThietBi=" + ID);
            if (hoatdongsuachua.Count > 0)
            {
                return hoatdongsuachua[0].GhiChu;

            }
            else return "";
        }
        #endregion
    }
}
