/*
 * Shows contact messages page by page, with an option to show only those not yet answered, and
 * lets an administrator read one and save a reply to it. Each rebind goes through BindLienHe. It
 * asks the paged procedure for one page of rows and a total count, then sizes the pager from that
 * count. The Edit command writes the chosen contact id into the hidden field H_LienHeId. It also
 * fills the form panel. cmdSend reads that same field back, so Edit must run before Send. Send
 * marks the contact as answered, then updates or inserts its reply.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using QLTB.Data;
using QLTB.Entities;
using _elriLix.App_Code;

namespace QuanLyThietBi.MINONOR_.QuanTri
{
    public partial class QLLienHe : System.Web.UI.Page
    {
        /// <summary>
        /// One connection per page instance. Only cmdSend_OnClick opens it, and its finally block
        /// closes it again.
        /// </summary>
        SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString);
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binds only on the first request. On postbacks, the pager, checkbox, send and
            // repeater handlers rebind the list themselves.
            if (!IsPostBack)
            {
                Pager1.CurrentIndex = 1;
                BindLienHe(Pager1.CurrentIndex);

            }
        }
        #region Method
        /// <summary>
        /// PageNo counts from 1, but the procedure takes a 0-based index, hence PageNo - 1. For
        /// example, PageNo 3 with PageSize 10 asks for index 2. The first result table holds the
        /// page's rows and the second holds the total count.
        /// </summary>
        private void BindLienHe(int PageNo)
        {
            String strWhere = "";
            int Total = 0;
            if (chkTrangThai.Checked)
            {
                // With the box checked, only rows whose TrangThai is still 0 are listed. cmdSend
                // sets TrangThai to 1. With the box unchecked, the where text stays empty.
                strWhere += " TrangThai=0";
            }

            DataSet ds = DataRepository.Provider.ExecuteDataSet("LienHe_GetPaged", strWhere, "NgayCapNhat DESC", PageNo - 1, Pager1.PageSize);
            rpLienHe.DataSource = ds.Tables[0];
            rpLienHe.DataBind();
            // If the count table is missing or empty, the exception is swallowed. Total stays 0,
            // which hides the pager, and the count literal keeps its earlier text.
            try
            {
                Total = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
                litCountLienHe.Text = " (Tổng cộng có: <font color=red><b>" + Total.ToString() + "</b></font> liên hệ)";
            }
            catch (Exception)
            {
            }
            Pager1.ItemCount = Total;
            // The pager is shown only when there is more than one page. For example, 25 items at
            // PageSize 10 shows it, while exactly 10 items hides it.
            if (Total > Pager1.PageSize)
                Pager1.Visible = true;
            else
                Pager1.Visible = false;

        }
        #endregion
        #region event__
        protected void Pager1_Command(object sender, CommandEventArgs e)
        {
            // The command argument is the 1-based page number. It is stored as the current index
            // so later rebinds stay on that page.
            int currnetPageIndx = Convert.ToInt32(e.CommandArgument);
            Pager1.CurrentIndex = currnetPageIndx;
            BindLienHe(currnetPageIndx);
        }

        /// <summary>
        /// H_LienHeId must already hold an id set by the Edit command. If the field is empty,
        /// Convert.ToInt32 throws a FormatException before any database work.
        /// </summary>
        protected void cmdSend_OnClick(object sender, EventArgs e)
        {
            bool result = false;
            GiaiDap Entity = new GiaiDap();
            Entity.MaLienHe = Convert.ToInt32(H_LienHeId.Value);
            Entity.NoiDung = txtPhanHoi.Text;
            Entity.NgayCapNhat = Common.GetServerDateTime();

            string sSQL = string.Empty;
            conn.Open();
            try
            {
                // The status update runs as its own command before the reply is saved. The status
                // therefore changes even when the later Update or Insert reports failure.
                sSQL = "UPDATE LienHe SET TrangThai = 1 where MaLienHe = @MaLienHe";
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandText =sSQL ;
                comm.Parameters.AddWithValue("@MaLienHe", Entity.MaLienHe);
                comm.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
            // If a reply already exists for this contact, it is updated and keeps its MaCanBo.
            // Otherwise a new reply is inserted without a MaCanBo being set.
            GiaiDap Enti = DataRepository.GiaiDapProvider.GetByMaLienHe(Convert.ToInt32(H_LienHeId.Value));
            if (Enti != null)
            {
                Entity.MaCanBo = Enti.MaCanBo;
                result = DataRepository.GiaiDapProvider.Update(Entity);
            }
            else
            {
                result = DataRepository.GiaiDapProvider.Insert(Entity);
            }
            // On success the form fields are cleared and the current page is rebound, so the row's
            // status and reply text refresh.
            if (!result)
            {
                ScriptManager.RegisterStartupScript(upPanel1, GetType(), "Thất Bại", "alert('Cập nhật không thành công!');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(upPanel1, GetType(), "Thành Công", "alert('Cập nhật thành công!');", true);
                txtNoiDung.Text = "";
                txtPhanHoi.Text = "";
                txtTieuDe.Text = "";
                BindLienHe(Pager1.CurrentIndex);
            }
        }

        protected void chkTrangThai_OnCheckedChanged(object sender, EventArgs e)
        {
            // Goes back to page 1, because the filtered list may have fewer pages than the current
            // index.
            Pager1.CurrentIndex = 1;
            BindLienHe(Pager1.CurrentIndex);
        }

        protected void rpLienHe_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // Edit loads the contact's title and content into the form. Any existing reply text is
            // loaded too. The id is kept in the hidden field for cmdSend.
            if (e.CommandName == "Edit")
            {
                int Id = Convert.ToInt32(e.CommandArgument);
                H_LienHeId.Value = Id.ToString();
                LienHe entity = DataRepository.LienHeProvider.GetByMaLienHe(Id);
                txtTieuDe.Text = entity.TieuDe;
                txtNoiDung.Text = entity.NoiDung;
                GiaiDap ent = DataRepository.GiaiDapProvider.GetByMaLienHe(Id);
                if (ent != null)
                {
                    txtPhanHoi.Text = ent.NoiDung;
                }

                pnThem.Visible = true;
            }

            // Delete passes the command argument straight to the reply provider's Delete. The
            // returned result is not used.
            if (e.CommandName == "Delete")
            {
                int Id = Convert.ToInt32(e.CommandArgument);
                bool result = DataRepository.GiaiDapProvider.Delete(Id);
            }
            // The list is rebound after every repeater command, whichever command it was.
            BindLienHe(Pager1.CurrentIndex);
        }

        /// <summary>
        /// Turns the bound value into a string key and returns the staff member's HoTen. If the
        /// lookup returns null, reading HoTen throws a NullReferenceException.
        /// </summary>
        public string getTenCanBo(object ob)
        {
            string MaCanBo = ob.ToString();
            return DataRepository.CanBoProvider.GetByMaCanBo(MaCanBo).HoTen;
        }

        /// <summary>
        /// Returns the reply text for a contact id, or an empty string when no reply exists. A
        /// value that is not numeric makes Convert.ToInt32 throw.
        /// </summary>
        public string getPhanHoi(object ob)
        {
            string MaLienHe = ob.ToString();
            GiaiDap Entity = DataRepository.GiaiDapProvider.GetByMaLienHe(Convert.ToInt32(MaLienHe));
            if (Entity != null)
                return Entity.NoiDung;
            else
            {
                return "";
            }
        }
        #endregion
    }
}
