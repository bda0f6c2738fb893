/*
 * Uploads an Excel score sheet and saves its rows as score records, in two steps. The upload
 * handler stores the file, loads the sheet whose name is the file name's first part into the grid,
 * keeps that part as the class code in a hidden field, and reveals the save button. The save
 * handler reads the grid rows, adds missing students and the class when absent, and upserts one
 * score record per student for that class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using QLTB.Entities;
using QLTB.Data;
using System.Data.OleDb;
using System.Data;
using _elriLix.App_Code;
namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLBangDiem : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        } 
        protected void grdTrades_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gvExcelFile.PageIndex = e.NewPageIndex;
            gvExcelFile.DataBind();
        }
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            String connstr = "";
            // Only .xls and .xlsx are accepted, whatever their letter case; anything else,
            // including an empty upload, just returns.
            string extension = Path.GetExtension(FileUpload1.FileName).ToLower();
            if (extension.Trim() != ".xls" && extension.Trim() != ".xlsx")
            {
                return;
            }
            // Only the bare file name is kept, so an upload with the same name overwrites the
            // stored file.
            String path = Server.MapPath("~/Upload/TepTin/" + Path.GetFileName(FileUpload1.FileName));
            FileUpload1.SaveAs(path);
            lblFileDinhKem.Text = FileUpload1.FileName + "'s đã được đưa vào trong bộ nhớ tạm và chờ cập nhật vào CSDL";
            if (extension.Trim() == ".xls") // For Excel 97-03
            {
                connstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=2\"";
            }
            else if (extension.Trim() == ".xlsx") // For Excel 07 and above
            {
                // With HDR=Yes the first sheet row becomes column names, so grid row 0 is the
                // sheet's second row.
                connstr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=2\"";
            }
            // Everything before the first dot serves as sheet and class code: K60.A.xls reads
            // sheet [K60$] and stores K60.
            string[] s = FileUpload1.FileName.Split('.');
            H_MaLopHP.Value = s[0];
            string sqlstr = "SELECT * FROM [" + s[0].Replace("]", "") + "$]";
            OleDbConnection conn = new OleDbConnection(connstr);
            try
            {
                if (conn.State == ConnectionState.Closed) conn.Open();
                OleDbCommand cmd = new OleDbCommand(sqlstr, conn);
                OleDbDataAdapter ad = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();  // create dataset
                ad.Fill(ds);  // fill dataset
                gvExcelFile.DataSource = ds.Tables[0];  // bind gridview
                gvExcelFile.DataBind();
            }
            finally
            {
                conn.Close();
            }
            // Reached only when the sheet loaded; an exception from Open or Fill leaves the save
            // button hidden.
            cmdSave.Visible = true;


        }
        protected void cmdSave_OnClick(object sender, EventArgs e)
        {
            int countRow = gvExcelFile.Rows.Count;
            // Score rows start at grid row 5; rows 0 and 1 are used only for the class name and
            // lecturer lookup.
            for (int i = 5; i < countRow; i++)
            {
                BangDiem bangDiem = new BangDiem();
                bangDiem.MaLopHp = H_MaLopHP.Value;
                // HtmlDecode undoes the grid's encoding, and Trim strips the non-breaking space an
                // empty cell decodes to, leaving an empty string.
                bangDiem.MaSinhVien = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[1].Text).Trim();
                bangDiem.Diem1 = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[5].Text).Trim();
                bangDiem.Diem2 = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[6].Text).Trim();
                bangDiem.Diem3 = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[7].Text).Trim();
                bangDiem.Diem4 = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[8].Text).Trim();
                bangDiem.Diem5 = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[9].Text).Trim();
                bangDiem.DiemTkhp = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[10].Text).Trim();
                bangDiem.DiemChu = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[11].Text).Trim();
                bangDiem.NgayCapNhat = Common.GetServerDateTime();
                // Students are inserted only when absent, with the name built from cells 2 and 3
                // separated by a space.
                bool kt = DataRepository.SinhVienProvider.GetByMaSinhVien(bangDiem.MaSinhVien) != null;
                if (kt == false)
                {
                    SinhVien sinhVien = new SinhVien();
                    sinhVien.MaSinhVien = bangDiem.MaSinhVien;
                    sinhVien.HoTen = Server.HtmlDecode(gvExcelFile.Rows[i].Cells[2].Text).Trim() + " " + Server.HtmlDecode(gvExcelFile.Rows[i].Cells[3].Text).Trim();
                    sinhVien.NgayCapNhat = Common.GetServerDateTime();
                    DataRepository.SinhVienProvider.Insert(sinhVien);
                }
                // The class check runs for each row, but once the first row inserts the class,
                // later rows find it.
                kt = DataRepository.LopHocPhanProvider.GetByMaLopHp(bangDiem.MaLopHp) != null;
                if (kt == false)
                {
                    LopHocPhan lopHocPhan = new LopHocPhan();
                    lopHocPhan.MaLopHp = bangDiem.MaLopHp;
                    // The class lecturer is the first staff member whose name contains row 1, cell
                    // 3; otherwise a fixed code is stored.
                    TList<CanBo> listCanBo = DataRepository.CanBoProvider.Find("HoTen like N'%" + Server.HtmlDecode(gvExcelFile.Rows[1].Cells[3].Text).Trim().Replace("'", "''") + "%'");
                    if (listCanBo.Count > 0)
                        lopHocPhan.MaCanBo = listCanBo[0].MaCanBo;
                    else
                        lopHocPhan.MaCanBo = "5050065";
                    lopHocPhan.TenLopHp = Server.HtmlDecode(gvExcelFile.Rows[0].Cells[3].Text).Trim();
                    DataRepository.LopHocPhanProvider.Insert(lopHocPhan);
                }
                int num;
                String wh = "MaSinhVien = '" + bangDiem.MaSinhVien.Replace("'", "''") + "' and MaLopHP = '" + bangDiem.MaLopHp.Replace("'", "''") + "'";
                // The lookup by student and class code decides between updating the stored record
                // and inserting a new one.
                TList<BangDiem> a = DataRepository.BangDiemProvider.GetPaged(wh, "", 0, 0,out num);
                if (a.Count > 0)
                {
                    // Copying the stored Id makes Update target the existing record, so
                    // re-importing a sheet changes scores instead of duplicating them.
                    bangDiem.Id = a[0].Id;
                    DataRepository.BangDiemProvider.Update(bangDiem);
                }
                else
                {
                     DataRepository.BangDiemProvider.Insert(bangDiem);
                 }

            }
            // Redirecting back to this page starts a fresh request, so the grid and hidden field
            // are cleared after saving.
            Response.Redirect("~/MINONOR_/QuanTri/QLBangDiem.aspx");

        }




        
    }
}
