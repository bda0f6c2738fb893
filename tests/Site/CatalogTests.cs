using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static QLTB.Tests.Site.SiteData;

namespace QLTB.Tests.Site
{
	/// <summary>
	/// The started site (scripts/start.sh, QLTB_URL): the catalogue pages under MINONOR_/DanhMuc and the
	/// administrator accounts of QuanTri/QLNguoiDung: add, list, edit, delete, paging, the mistakes they catch.
	/// </summary>
	public class CatalogTests
	{
		static string Unique()
		{
			return DateTime.Now.Ticks.ToString().Substring(8);
		}

		/// <summary>The UniqueID prefix of the grid row whose select link shows <paramref name="text"/>.</summary>
		static string Row(WebClient web, string text)
		{
			Match m = Regex.Match(web.Html, "__doPostBack\\(&#39;([^&]+)\\$cmdSelect&#39;,&#39;&#39;\\)\">" + Regex.Escape(text) + "</a>");
			Assert.True(m.Success, text + " is not listed");
			return m.Groups[1].Value;
		}

		/// <summary>
		/// On one catalogue page: adds an item, selects and edits it, adds a second one (the form is new again),
		/// sees both listed, deletes the second. <paramref name="fill"/> fills the form for an item whose select
		/// link shows the given text.
		/// </summary>
		static WebClient AddEditAddDelete(string page, string prefix, Action<WebClient, string> fill, out string kept)
		{
			string n = Unique(), a = prefix + "a" + n, b = prefix + "b" + n, c = prefix + "c" + n;
			kept = c;
			WebClient web = Admin("/MINONOR_/" + page);
			fill(web, a);
			web.Click("cmdSave");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);

			web.PostBack(Row(web, a) + "$cmdSelect", "");
			fill(web, c);
			web.Click("cmdSave");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			fill(web, b);
			web.Click("cmdSave");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			Row(web, b);
			Row(web, c);
			Assert.DoesNotContain(a, web.Html);

			web.Click(Row(web, b) + "$cmdDelete");
			Assert.Contains("alert('Xóa thành công!')", web.Html);
			Assert.DoesNotContain(b, web.Html);
			Row(web, c);
			return web;
		}

		/// <summary>A staff member, a room layout and a staff role for the drop-downs; returns MaCanBo, MaKieu, MaQuyen.</summary>
		static string[] Lookups()
		{
			string ma = "L" + Unique();
			int quyen = Convert.ToInt32(Sql("INSERT INTO QuyenCanBo (TenQuyen) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", "Quyền " + ma));
			Sql("INSERT INTO CanBo (MaCanBo, TenTruyCap, MatKhau, HoTen, NgayTao, MaQuyen) VALUES (@p0, @p0, 'x', @p1, @p2, @p3)", ma, "Cán bộ " + ma, DateTime.Now, quyen);
			int kieu = Convert.ToInt32(Sql("INSERT INTO KieuSapXep (TenKieu, TrangThai) VALUES (@p0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", "Kiểu " + ma));
			return new[] { ma, kieu.ToString(), quyen.ToString() };
		}

		[Fact]
		public void KieuSapXep()
		{
			AddEditAddDelete("DanhMuc/DMKieuSapXep.aspx", "Kiểu ", (w, name) => { w.Set("txtTen", name); w.Set("chkTrangThai", "on"); }, out _);
		}

		[Fact]
		public void LoaiTinhTrang()
		{
			AddEditAddDelete("DanhMuc/DMLoaiTinhTrang.aspx", "Hỏng ", (w, name) => w.Set("txtTen", name), out _);
		}

		[Fact]
		public void QuyenCanBo()
		{
			AddEditAddDelete("DanhMuc/DMQUyenCanBo.aspx", "Quyền ", (w, name) => w.Set("txtTen", name), out _);
		}

		[Fact]
		public void PhanMem()
		{
			AddEditAddDelete("DanhMuc/DMPhanMem.aspx", "Phần mềm ", (w, name) =>
			{
				w.Set("txtTen", name);
				w.Set("txtDungLuong", "2 GB");
				w.Set("txtDuongDan", "D:\\Setup");
				w.Set("txtGhiChu", "Bản quyền");
			}, out _);
		}

		[Fact]
		public void PhongHoc()
		{
			string[] l = Lookups();
			AddEditAddDelete("DanhMuc/DMPhongHoc.aspx", "Phòng ", (w, name) => { w.Set("txtTen", name); w.Set("cboCanBo", l[0]); w.Set("cboKieu", l[1]); }, out _);
		}

		[Fact]
		public void LopHocPhan()
		{
			string[] l = Lookups();
			AddEditAddDelete("DanhMuc/DMLopHocPhan.aspx", "Lớp ", (w, name) =>
			{
				if (w.Value("txtMaLopHP") == "")
					w.Set("txtMaLopHP", "ZZ" + Unique());
				w.Set("txtTen", name);
				w.Set("cboCanBo", l[0]);
			}, out _);
		}

		[Fact]
		public void CanBo()
		{
			string[] l = Lookups();
			AddEditAddDelete("DanhMuc/DMCanBo.aspx", "Nguyễn Văn ", (w, name) =>
			{
				if (w.Value("txtMaCanBo") == "")
					w.Set("txtMaCanBo", "K" + Unique());
				w.Set("txtTenTruyCap", "u" + Unique());
				w.Set("txtMatKhau", "mk");
				w.Set("txtHoTen", name);
				w.Set("cboQuyenCanBo", l[2]);
			}, out _);
		}

		[Fact]
		public void NguoiDungSearchAddEditDeleteAndExistingName()
		{
			string c;
			WebClient web = AddEditAddDelete("QuanTri/QLNguoiDung.aspx", "nd", (w, name) =>
			{
				w.Set("txtTenDangNhap", name);
				w.Set("txtHoTen", "Quản trị " + name);
				w.Set("txtMatKhau", "mk" + name);
			}, out c);
			web.Set("txtTuKhoa", c);
			web.Click("cmdTuKhoa");
			Row(web, c);
			Assert.DoesNotContain(">admin</a>", web.Html);

			web.Set("txtTenDangNhap", "admin");
			web.Set("txtMatKhau", "x");
			web.Click("cmdSave");
			Assert.Contains("Tên truy cập đã tồn tại", web.Html);
			Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM NguoiDung WHERE TenTruyCap = 'admin'")));

			// a new full name with the password box left empty keeps the password
			web.PostBack(Row(web, c) + "$cmdSelect", "");
			web.Set("txtHoTen", "Quản trị mới " + c);
			web.Click("cmdSave");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			Assert.Equal("/MINONOR_/HomeAdmin.aspx", LogIn(c, "mk" + c).Url.AbsolutePath);
		}

		[Fact]
		public void PagerReachesSecondPage()
		{
			string n = Unique();
			for (int i = 0; i < 11; i++)
				Sql("INSERT INTO LoaiTinhTrang (TenLoaiTinhTrang) VALUES (@p0)", "Trang " + n + " số " + i);
			WebClient web = Admin("/MINONOR_/DanhMuc/DMLoaiTinhTrang.aspx");
			Row(web, "Trang " + n + " số 10");
			Assert.DoesNotContain("Trang " + n + " số 0<", web.Html);

			web.PostBack("Pager1", "2");
			Row(web, "Trang " + n + " số 0");
			Assert.DoesNotContain("Trang " + n + " số 10<", web.Html);
		}

		/// <summary>
		/// A room saved with the layout left on its placeholder: the validator names the missing choice, the
		/// save fails, and the error is written to ~/LogInfo/MINONOR.log.
		/// </summary>
		[Fact]
		public void PlaceholderChoiceIsRefusedAndLogged()
		{
			string[] l = Lookups();
			string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../QuanLyThietBi/src/LogInfo/MINONOR.log");
			long before = File.Exists(log) ? new FileInfo(log).Length : 0;
			WebClient web = Admin("/MINONOR_/DanhMuc/DMPhongHoc.aspx");
			web.Set("txtTen", "Phòng " + l[0]);
			web.Set("cboCanBo", l[0]);
			web.Click("cmdSave");
			Assert.Contains("Chọn kiểu sắp xếp", web.Html);
			Assert.Contains("alert('Cập nhật không thành công!')", web.Html);
			Assert.DoesNotContain("Phòng " + l[0] + "<", web.Html);

			using (FileStream stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				stream.Position = before;
				Assert.Contains("DMPhongHoc.aspx.cs - cmdSave_Click", new StreamReader(stream).ReadToEnd());
			}
		}
	}
}
