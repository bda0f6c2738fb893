using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using QLTB.Entities;
using QLTB.Data;
using System.Data.OleDb;
using _elriLix.App_Code;

namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public class QLTaiSan : System.Web.UI.Page
    {
        protected UpdatePanel upPanel1;
        protected HiddenField H_PhongHocId;
        protected Repeater rpPhongHoc;
        protected Panel pnDSThietBi;
        protected Literal litPhong;
        protected Button cmdLuu;
        protected Button cmdImport;
        protected Repeater rpThietBi;
        protected CutePager.Pager Pager1;
        protected Panel pmImportThietBi;
        protected Literal litPhong3;
        protected Literal lblFileDinhKem;
        protected FileUpload FileUpload1;
        protected Button cmdUpload;
        protected GridView gvExcelFile;
        protected Panel pnThemThietBi;
        protected Literal litPhong2;
        protected LinkButton cmdSave;
        protected Repeater rpDanhSachThietBi;
        protected UpdateProgress UpdateProgress2;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The upload button needs a full postback, because a FileUpload inside an UpdatePanel
            // posts no file on a partial one.
            ScriptManager.GetCurrent(this).RegisterPostBackControl(cmdUpload);
            // Both holders are rebuilt on every request; the extra rows live only in the posted
            // text boxes and are copied back from them on each command.
            dsDummy = new DataSet();
            tbDummy = new DataTable();
            if (!IsPostBack)
            {
                BindPhongHoc();
                AddColumns();
                // The first view starts with one empty row whose button reads "Add".
                tbDummy.Rows.Add("", "", "", "Add");
                BindWithRepeater();
            }
        }

        #region thêm nhiều thiết bị một lúc
        private void AddColumns()
        {
            tbDummy.Columns.Add("TenThietBi");
            tbDummy.Columns.Add("ViTri");
            tbDummy.Columns.Add("NgaySuDung");
            tbDummy.Columns.Add("Button");
        }

        private void BindWithRepeater()
        {
            dsDummy.Tables.Add(tbDummy);
            rpDanhSachThietBi.DataSource = dsDummy;
            rpDanhSachThietBi.DataBind();
        }

        protected void rpDanhSachThietBi_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

        }

        protected void rpDanhSachThietBi_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // count is adjusted below but never read again.
            int count = rpDanhSachThietBi.Items.Count;
            if (e.CommandName == "Add")
            {
                count++;
                // AddColumns must run before any row is added, since tbDummy is a fresh table with
                // no columns on each postback.
                AddColumns();
                foreach (RepeaterItem item in rpDanhSachThietBi.Items)
                {
                    string a = ((TextBox)item.FindControl("txtTenThietBi")).Text;
                    string b = ((TextBox)item.FindControl("txtViTri")).Text;
                    string c = ((TextBox)item.FindControl("txtNgaySuDung")).Text;
                    Button btn = (Button)item.FindControl("btnAddAnother");
                    // Every row already shown becomes a "Remove" row, keeping what was typed in
                    // it.
                    tbDummy.Rows.Add(a, b, c, "Remove");
                }
                // The new empty row goes last and carries the only "Add" button.
                tbDummy.Rows.Add("", "", "", "Add");
                BindWithRepeater();
            }
            if (e.CommandName == "Remove")
            {
                count--;
                tbDummy.Columns.Add("TenThietBi");
                tbDummy.Columns.Add("ViTri");
                tbDummy.Columns.Add("NgaySuDung");
                tbDummy.Columns.Add("Button");
                foreach (RepeaterItem item in rpDanhSachThietBi.Items)
                {
                    Button btn = (Button)item.FindControl("btnAddAnother");
                    // The row whose button raised the command is left out, which is how it is
                    // removed; the others keep their text and button label.
                    if (btn != e.CommandSource)
                    {
                        string a = ((TextBox)item.FindControl("txtTenThietBi")).Text;
                        string b = ((TextBox)item.FindControl("txtViTri")).Text;
                        string c = ((TextBox)item.FindControl("txtNgaySuDung")).Text;
                        if (btn.Text == "Remove")
                        {
                            tbDummy.Rows.Add(a, b, c, "Remove");
                        }
                        else
                        {
                            tbDummy.Rows.Add(a, b, c, "Add");
                        }
                    }
                }
                // The removed row is not an "Add" row, because that row's button sends "Add"
                // instead.
                BindWithRepeater();
            }
        }
        #endregion

        #region Danh sách thiết bị
        private DataSet dsDummy = null;
        private DataTable tbDummy = null;
        private void BindPhongHoc()
        {
            TList<PhongHoc> tlPhongHoc = DataRepository.PhongHocProvider.GetAll();
            rpPhongHoc.DataSource = tlPhongHoc;
            rpPhongHoc.DataBind();
        }
        private void BindThietBi(int PageNo)
        {
            int maPhong;
            // A missing or bad room id leaves maPhong at 0, so the filter becomes "MaPhong=0".
            int.TryParse(H_PhongHocId.Value, out maPhong);
            string where = "MaPhong=" + maPhong;
            int TotalRow = 0;
            // Arguments are the filter, the sort order, a zero-based page index and the page size;
            // the pager counts from 1, so page 1 is sent as 0.
            DataSet ds = DataRepository.Provider.ExecuteDataSet("ThietBi_GetPaged", new object[]{
                where,
                "MaThietBi DESC",
             PageNo -1,
            Pager1.PageSize});
            rpThietBi.DataSource = ds.Tables[0];
            rpThietBi.DataBind();
            // If the second result table or its row is absent, TotalRow stays 0 and the pager is
            // hidden.
            try
            {
                TotalRow = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
            }
            catch (Exception)
            {
            }
            Pager1.ItemCount = TotalRow;
            // With page size 10, 10 rows show no pager and 11 rows show it.
            if (TotalRow > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;
        }
        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
            Pager1.CurrentIndex = currnetPageIndx;
            BindThietBi(currnetPageIndx);
        }


        protected void rpPhongHoc_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                pnDSThietBi.Visible = true;
                int MaPhong = Convert.ToInt32(e.CommandArgument);
                H_PhongHocId.Value = MaPhong.ToString();
                litPhong.Text = ": " + DataRepository.PhongHocProvider.GetByMaPhong(MaPhong).TenPhong;
                litPhong2.Text = litPhong.Text;
                litPhong3.Text = litPhong.Text;
                // Picking a room always goes back to the first page.
                Pager1.CurrentIndex = 1;
                BindThietBi(Pager1.CurrentIndex);
                // The room list is bound again after every selection.
                BindPhongHoc();
            }
        }
        protected void cmdAdd_OnClick(object sender, EventArgs e)
        {
            pnThemThietBi.Visible = true;
            pmImportThietBi.Visible = false;
            BindThietBi(Pager1.CurrentIndex);

        }
        protected void cmdImport_OnClick(object sender, EventArgs e)
        {
            pmImportThietBi.Visible = true;
            pnThemThietBi.Visible = false;
            BindThietBi(Pager1.CurrentIndex);

        }
        /// <summary>
        /// Called from markup with a staff id; this throws if no staff member has that id.
        /// </summary>
        public string getTenCanBo(object ob)
        {
            string sId = ob.ToString();
            return DataRepository.CanBoProvider.GetByMaCanBo(sId).HoTen;
        }
        #endregion

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            //Import file Excel
            this.Page.Form.Attributes.Add("enctype", "multipart/form-data");
            string strConn = "";
            string fileExtension = ".xls";
            // The posted file is saved to this fixed path and read from it, and the extension is
            // fixed to ".xls", so only the Jet branch runs.
            String FolderPath = Server.MapPath("~/Upload/TepTin/QLTB.xls");
            lblFileDinhKem.Text = Server.HtmlEncode(FileUpload1.FileName) + "'s Data showing into the GridView";

            if (fileExtension.Trim() == ".xls")
            {
                // HDR=Yes takes the first sheet row as column names, so data starts on the second
                // row.
                strConn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FolderPath + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=2\"";
            }
            else if (fileExtension.Trim() == ".xlsx")
            {
                strConn = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FolderPath + ";Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=2\"";
            }

            // Only a sheet named exactly "Sheet1" is read.
            String SqlStr = "SELECT * FROM [Sheet1$]";
            FileUpload1.SaveAs(FolderPath);
            OleDbConnection conn = new OleDbConnection(strConn);

            try
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }

                OleDbCommand cmd = new OleDbCommand(SqlStr, conn);
                OleDbDataAdapter myData = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                myData.Fill(ds);

                //Binds the Gridview with the help of dataset
                gvExcelFile.DataSource = ds.Tables[0];
                gvExcelFile.DataBind();
            }
            finally
            {
                conn.Close();
            }
            int count = gvExcelFile.Rows.Count;
            bool InsertAction = false;
            foreach (GridViewRow row in gvExcelFile.Rows)
            {
                ThietBi ThietBi = new ThietBi();
                // Expected columns: 0 room id, 1 device name, 2 location number, 3 usage date. A
                // bad number or date throws and stops the import part way.
                ThietBi.TenThietBi = Server.HtmlDecode(row.Cells[1].Text).Trim();
                ThietBi.ViTri = Convert.ToInt32(Server.HtmlDecode(row.Cells[2].Text).Trim());
                ThietBi.NgaySuDung = Convert.ToDateTime(Common.StandardString(Server.HtmlDecode(row.Cells[3].Text).Trim()));
                ThietBi.MaPhong = Convert.ToInt32(Server.HtmlDecode(row.Cells[0].Text).Trim());
                ThietBi.TrangThai = true;
                int TotalRow = 0;
                // A device in the same room with the imported name is updated instead of inserted,
                // and only the first match. Quotes are doubled so the name stays inside the SQL
                // literal.
                TList<ThietBi> lstThietBi = DataRepository.ThietBiProvider.GetPaged("(TenThietBi = '" + ThietBi.TenThietBi.Replace("'", "''") + "' and "
                    + "MaPhong = " + ThietBi.MaPhong + ")", "", 0, 0, out TotalRow);
                if (lstThietBi.Count == 0)
                {
                    InsertAction = DataRepository.ThietBiProvider.Insert(ThietBi);
                }
                else
                {
                    ThietBi.EntityState = QLTB.Entities.EntityState.Changed;
                    ThietBi.MaThietBi = lstThietBi[0].MaThietBi;
                    InsertAction = DataRepository.ThietBiProvider.Update(ThietBi);
                }
                // A message is registered on every row with one of two keys, so the last row of
                // each outcome sets which alerts are shown.
                if (!InsertAction)
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
                }
                // The device list is bound again after each row.
                BindThietBi(Pager1.CurrentIndex);
            }
        }
        protected void cmdSave_OnClick(object sender, EventArgs e)
        {
            bool InsertAction = true;
            foreach (RepeaterItem item in rpDanhSachThietBi.Items)
            {
                string a = ((TextBox)item.FindControl("txtTenThietBi")).Text;
                string b = ((TextBox)item.FindControl("txtViTri")).Text;
                string c = ((TextBox)item.FindControl("txtNgaySuDung")).Text;
                // Rows with an empty name are skipped; a blank location still throws in
                // Convert.ToInt32.
                if (a != "")
                {
                    ThietBi ThietBi = new ThietBi();
                    ThietBi.TenThietBi = a;
                    ThietBi.MaPhong = Convert.ToInt32(H_PhongHocId.Value);
                    ThietBi.ViTri = Convert.ToInt32(b);
                    if (c.Trim() != "")
                    {
                        // The date must be typed as dd/MM/yyyy, e.g. 05/09/2020; a blank date
                        // leaves NgaySuDung unset.
                        ThietBi.NgaySuDung = DateTime.ParseExact(Common.StandardString(c), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    ThietBi.TrangThai = true;
                    InsertAction &= DataRepository.ThietBiProvider.Insert(ThietBi);
                }
            }
            // Any failed row gives the failure message.
            if (!InsertAction)
            {
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(upPanel1, this.GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
                rpDanhSachThietBi.DataSource = null;
                rpDanhSachThietBi.DataBind();
                // Page_Load recreates the empty holders; on a postback it does not rebind, so the
                // steps below reset the form to a single "Add" row.
                Page_Load(sender, e);
                AddColumns();
                tbDummy.Rows.Add("", "", "", "Add");
                BindWithRepeater();
                BindThietBi(Pager1.CurrentIndex);
                BindPhongHoc();
            }
        }
        protected void rpThietBi_OnItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                int maTheiBi = Convert.ToInt32(e.CommandArgument);
                // The device is loaded, then deleted; the list is then bound again.
                ThietBi ThietBi = DataRepository.ThietBiProvider.GetByMaThietBi(maTheiBi);
                DataRepository.ThietBiProvider.Delete(maTheiBi);
                BindThietBi(Pager1.CurrentIndex);
                BindPhongHoc();
            }
        }

    }
}
