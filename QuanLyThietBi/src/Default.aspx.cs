/*
 * Searches score records for a keyword found anywhere in the student code, binds the results to a
 * repeater, and offers a helper that turns a student code into that student's full name.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using _elriLix.App_Code;
using QLTB.Entities;
using QLTB.Data;

namespace QuanLyThietBi
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
               
            }
        }
        protected void cmdTimKiem_OnClick(object sender, EventArgs e)
        {
            int num=0;
            // Doubling single quotes keeps the keyword inside the string literal, so keyword 12
            // gives MaSinhVien like '%12%', and an empty box matches every code.
            String wh = "MaSinhVien like '%" + txtTuKhoa.Text.Replace("'", "''") + "%'";
            TList<BangDiem> eTChuDe = DataRepository.BangDiemProvider.GetPaged(wh, "",0,0,out  num);
            rpBangDiem.DataSource =eTChuDe;
            rpBangDiem.DataBind();
        }
        public string getTenSinhVien(object ob)
        {
            string ma = ob.ToString();
            SinhVien sinhvien = DataRepository.SinhVienProvider.GetByMaSinhVien(ma);
            return sinhvien.HoTen ;
        }
    }
}
