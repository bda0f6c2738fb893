/*
 * Drives the administrator pages of the running site as a browser would, seeding rows with direct
 * SQL and checking both the returned HTML and the database. Each test takes a fresh suffix from
 * Unique, so its names and codes stand apart from rows that other tests leave. Staff and Room seed
 * the parent rows. H, Row and In turn a page into decoded text, into the markup around a shown
 * value, and into the name of a control in that markup. Names in assertions usually end in "<" so
 * that "-1" does not also match "-10" or "-11".
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static QLTB.Tests.Site.SiteData;

namespace QLTB.Tests.Site
{
	/// <summary>
	/// The started site (scripts/start.sh, QLTB_URL): the administrator's pages under MINONOR_/QuanTri (timetable,
	/// messages, software per room, repairs and room layout, equipment). The Excel import of QLBangDiem needs
	/// OleDb (Jet/ACE), which Mono lacks, and is not run.
	/// </summary>
	public class AdminPagesTests
	{
		static string Unique()
		{
			// Drops the first seven digits of the tick count and keeps the fast-changing rest, so
			// a suffix taken in one test differs from those of earlier tests.
			return DateTime.Now.Ticks.ToString().Substring(7);
		}

		/// <summary>A staff member (also a room's manager); returns MaCanBo.</summary>
		static string Staff(string n)
		{
			int quyen = Id("INSERT INTO QuyenCanBo (TenQuyen) VALUES (@p0)", "Quản lý phòng");
			// MaCanBo and TenTruyCap both take "Q" plus the suffix, because @p0 is used twice.
			Sql("INSERT INTO CanBo (MaCanBo, TenTruyCap, MatKhau, HoTen, NgayTao, MaQuyen) VALUES (@p0, @p0, 'x', @p1, @p2, @p3)",
				"Q" + n, "Trần Văn " + n, DateTime.Now, quyen);
			return "Q" + n;
		}

		/// <summary>A room "Phòng n" with <paramref name="devices"/> working devices "Máy n-v" at positions v = 1..devices.</summary>
		static int Room(string n, string staff, int devices)
		{
			int kieu = Id("INSERT INTO KieuSapXep (TenKieu, TrangThai) VALUES (@p0, 1)", "Dãy");
			int phong = Id("INSERT INTO PhongHoc (TenPhong, MaKieu, MaCanBo) VALUES (@p0, @p1, @p2)", "Phòng " + n, kieu, staff);
			// With devices 0 the loop adds nothing and the room stays empty.
			for (int v = 1; v <= devices; v++)
				Sql("INSERT INTO ThietBi (TenThietBi, MaPhong, ViTri, NgaySuDung, TrangThai) VALUES (@p0, @p1, @p2, @p3, 1)", "Máy " + n + "-" + v, phong, v, DateTime.Now);
			return phong;
		}

		/// <summary>The page's text with entities decoded (the pages encode names, e.g. "Ph&amp;#242;ng").</summary>
		static string H(WebClient web)
		{
			// Decoded so that assertions can match Vietnamese names as written.
			return WebUtility.HtmlDecode(web.Html);
		}

		/// <summary>The table row or list item that shows <paramref name="text"/>.</summary>
		static string Row(WebClient web, string text)
		{
			string html = H(web);
			int i = html.IndexOf(text, StringComparison.Ordinal);
			Assert.True(i >= 0, text + " is not shown");
			// Starts at whichever of the last "<tr" or "<li" before the text is nearer, and ends
			// before the matching close tag after the text. For example, with "<tr" at 100, "<li"
			// at 120 and the text at 150, the cut starts at 120 and runs to the next "</li>". If
			// neither tag comes before the text, start is -1 and Substring throws.
			int tr = html.LastIndexOf("<tr", i, StringComparison.Ordinal), li = html.LastIndexOf("<li", i, StringComparison.Ordinal);
			int start = Math.Max(tr, li);
			return html.Substring(start, html.IndexOf(tr > li ? "</tr>" : "</li>", i, StringComparison.Ordinal) - start);
		}

		/// <summary>The UniqueID of control <paramref name="id"/> in the row that shows <paramref name="text"/>.</summary>
		static string In(WebClient web, string text, string id)
		{
			// Captures the name that begins with ctl00$ and ends in the id, followed by a quote or
			// by the & of an encoded quote; with no match it returns an empty string.
			return Regex.Match(Row(web, text), "(ctl00\\$[\\w$]*\\$" + id + ")[\"'&]").Groups[1].Value;
		}

		[Fact]
		public void TimetableIsAddedCheckedSearchedEditedPagedAndDeleted()
		{
			string n = Unique(), staff = Staff(n), lop = "L" + n;
			int phong = Room(n, staff, 0);
			Sql("INSERT INTO LopHocPhan (MaLopHP, TenLopHP, MaCanBo) VALUES (@p0, @p1, @p2)", lop, "Tin học " + n, staff);

			WebClient web = Admin("/MINONOR_/QuanTri/QLThoiKhoaBieu.aspx");
			// The list page's add button sends the browser to the edit page by script, so the test
			// opens that page itself.
			Assert.Contains("window.location='CNThoiKhoaBieu.aspx'", H(web));
			web.Get("/MINONOR_/QuanTri/CNThoiKhoaBieu.aspx");
			web.Set("txtMaLopHP", "X" + n);
			web.Set("txtThoiGian", "05/09/2024");
			web.Set("cboPhong", phong.ToString());
			web.Click("cmdLuu");
			// A class code that does not exist is refused with an alert, and nothing is stored for
			// the room.
			Assert.Contains("alert('Lớp học phần này không tồn tại", web.Html);
			Assert.Equal(0, Sql("SELECT COUNT(*) FROM ThoiKhoaBieu WHERE MaPhong = @p0", phong));

			web.Set("txtMaLopHP", lop);
			web.Click("cmdTuUp");
			// The start period steps up to 2 and the end field follows to 3; one more step of the
			// end and the save store 2 and 4, and the typed date is read day first.
			Assert.Equal("3", web.Value("txtDenTiet"));
			web.Click("cmdDenUp");
			web.Click("cmdLuu");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			Assert.Matches("window.location = '[^']*QLThoiKhoaBieu.aspx'", web.Html);
			Assert.Equal("2 4 2024-09-05", Sql("SELECT CAST(TuTiet AS varchar) + ' ' + CAST(DenTiet AS varchar) + ' ' + CONVERT(varchar(10), ThoiGianBatDau, 120) FROM ThoiKhoaBieu WHERE MaLopHP = @p0", lop));

			web.Get("/MINONOR_/QuanTri/QLThoiKhoaBieu.aspx");
			web.Set("txtTuKhoa", lop);
			web.Click("cmdTimKiem");
			Assert.Contains("05/09/2024", Row(web, "Phòng " + n));
			// Selecting the found row opens the edit page filled with that row's date and room.
			web.PostBack(In(web, "Phòng " + n, "cmdSelect"), "");
			Assert.Equal("/MINONOR_/QuanTri/CNThoiKhoaBieu.aspx", web.Url.AbsolutePath);
			Assert.Equal("05/09/2024", web.Value("txtThoiGian"));
			Assert.Equal(phong.ToString(), web.Value("cboPhong"));
			web.Set("txtDenTiet", "6");
			web.Click("cmdLuu");
			// The edit updates the same row: there is still one row for the class, now ending at
			// period 6.
			Assert.Equal("1 6", Sql("SELECT CAST(COUNT(*) AS varchar) + ' ' + CAST(MAX(DenTiet) AS varchar) FROM ThoiKhoaBieu WHERE MaLopHP = @p0", lop));
			web.Click("Button4");
			Assert.Equal("/MINONOR_/QuanTri/QLThoiKhoaBieu.aspx", web.Url.AbsolutePath);

			for (int i = 0; i < 10; i++)
				Sql("INSERT INTO ThoiKhoaBieu (MaLopHP, ThoiGianBatDau, TuTiet, DenTiet, MaPhong) VALUES (@p0, @p1, 7, 9, @p2)", lop, new DateTime(2024, 10, 1 + i), phong);
			web.Set("txtTuKhoa", lop);
			web.Click("cmdTimKiem");
			// The ten rows with later dates fill the first page, so the original row shows only on
			// page 2, where it is deleted.
			Assert.DoesNotContain("05/09/2024", web.Html);
			web.PostBack("Pager2", "2");
			web.Click(In(web, "05/09/2024", "cmdDelete"));
			Assert.Contains("alert('Xóa thành công!')", web.Html);
			Assert.Equal(10, Sql("SELECT COUNT(*) FROM ThoiKhoaBieu WHERE MaLopHP = @p0", lop));
		}

		[Fact]
		public void MessagesAreFilteredAnsweredPagedAndTheirReplyDeleted()
		{
			string n = Unique(), staff = Staff(n);
			// All rows are dated a day ahead and 10 ms apart, so they are the newest and keep a
			// fixed order: the answered message last of all, then -10 down to -1.
			DateTime later = DateTime.Now.AddDays(1);
			for (int i = 1; i <= 10; i++)
				Id("INSERT INTO LienHe (TieuDe, NoiDung, MaCanBo, NgayCapNhat, TrangThai) VALUES (@p0, @p1, @p2, @p3, 0)", "Hỏi " + n + "-" + i, "Máy số " + i + " không lên", staff, later.AddMilliseconds(10 * i));
			int answered = Id("INSERT INTO LienHe (TieuDe, NoiDung, MaCanBo, NgayCapNhat, TrangThai) VALUES (@p0, 'Đã xong', @p1, @p2, 1)", "Đã trả lời " + n, staff, later.AddMilliseconds(110));
			Sql("INSERT INTO GiaiDap (MaLienHe, NoiDung, MaCanBo, NgayCapNhat) VALUES (@p0, @p1, NULL, @p2)", answered, "Trả lời cũ " + n, later);

			WebClient web = Admin("/MINONOR_/QuanTri/QLLienHe.aspx");
			Assert.Contains("Trả lời cũ " + n, Row(web, "Đã trả lời " + n));
			// Newest first, the answered message and -10 to -2 fill the first page, which leaves
			// -1 for page 2.
			Assert.DoesNotContain("Hỏi " + n + "-1<", H(web));
			web.Set("chkTrangThai", "on");
			// Ticking the filter shows only the unanswered messages; all ten fit on one page.
			web.PostBack("chkTrangThai", "");
			Assert.DoesNotContain("Đã trả lời " + n, H(web));
			Assert.Contains("Hỏi " + n + "-1<", H(web));

			web.Click(In(web, "Hỏi " + n + "-10<", "cmdEdit"));
			Assert.Equal("Hỏi " + n + "-10", web.Value("txtTieuDe"));
			web.Set("txtPhanHoi", "Đã thay nguồn " + n);
			web.Click("cmdSend");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			Assert.DoesNotContain("Hỏi " + n + "-10<", H(web));
			// Sending the reply stores it and marks the message as answered, which drops it from
			// the filtered list.
			Assert.Equal("Đã thay nguồn " + n, Sql("SELECT g.NoiDung FROM GiaiDap g JOIN LienHe l ON l.MaLienHe = g.MaLienHe WHERE l.TieuDe = @p0 AND l.TrangThai = 1", "Hỏi " + n + "-10"));

			web.Get("/MINONOR_/QuanTri/QLLienHe.aspx");
			web.PostBack("Pager1", "2");
			Assert.Contains("Hỏi " + n + "-1<", H(web));
			web.PostBack("Pager1", "1");
			web.Click(In(web, "Đã trả lời " + n, "cmdDelete"));
			Assert.DoesNotContain("Trả lời cũ " + n, H(web));
			// Deleting on the answered message's row removes its reply.
			Assert.Equal(0, Sql("SELECT COUNT(*) FROM GiaiDap WHERE MaLienHe = @p0", answered));
		}

		[Fact]
		public void SoftwareOfARoomIsTickedAndSaved()
		{
			string n = Unique();
			int phong = Room(n, Staff(n), 0);
			int[] pm = Enumerable.Range(1, 3).Select(i => Id("INSERT INTO PhanMem (TenPhanMem, DungLuong) VALUES (@p0, '1 GB')", "Phần mềm " + n + "-" + i)).ToArray();
			// The room starts with the first two software rows assigned.
			Sql("INSERT INTO PhongHocPhanMem (MaPhong, MaPhanMem) VALUES (@p0, @p1)", phong, pm[0]);
			Sql("INSERT INTO PhongHocPhanMem (MaPhong, MaPhanMem) VALUES (@p0, @p1)", phong, pm[1]);

			WebClient web = Admin("/MINONOR_/QuanTri/QLPhanMem.aspx");
			web.PostBack(In(web, "Phòng " + n, "cmdPhong"), "");
			Assert.Contains(": Phòng " + n, H(web));
			Assert.Contains("/checked_checkbox.png", Row(web, "Phần mềm " + n + "-2"));
			Assert.Contains("/unchecked_checkbox.png", Row(web, "Phần mềm " + n + "-3"));
			// Each click toggles a row's tick. In reads the page again, so the second click uses
			// the page that the first click returned.
			web.Click(In(web, "Phần mềm " + n + "-2", "cmdSelect"));
			web.Click(In(web, "Phần mềm " + n + "-3", "cmdSelect"));
			Assert.Contains("/unchecked_checkbox.png", Row(web, "Phần mềm " + n + "-2"));
			web.Click("cmdLuu");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			Assert.Equal(new[] { pm[0], pm[2] }, pm.Where(p => Convert.ToInt32(Sql("SELECT COUNT(*) FROM PhongHocPhanMem WHERE MaPhong = @p0 AND MaPhanMem = @p1", phong, p)) == 1));
		}

		[Fact]
		public void RepairsPageReordersARoomAndUpdatesAReport()
		{
			string n = Unique(), staff = Staff(n);
			int phong = Room(n, staff, 40);
			// Looks up the device id at a position; it is called again after the save to see where
			// the devices moved.
			Func<int, int> device = v => Convert.ToInt32(Sql("SELECT MaThietBi FROM ThietBi WHERE MaPhong = @p0 AND ViTri = @p1", phong, v));
			int d39 = device(39), d40 = device(40);
			int loai = Id("INSERT INTO LoaiTinhTrang (TenLoaiTinhTrang) VALUES (@p0)", "Hỏng nguồn " + n);
			Sql("UPDATE ThietBi SET TrangThai = 0 WHERE MaThietBi = @p0", d40);
			// Report 1 is for the broken device at position 40 and has an older time. Reports 2 to
			// 11 are for the devices at positions 2 to 11 and are dated two days ahead, so report
			// 1 sorts last and lands on page 2.
			for (int i = 1; i <= 11; i++)
				Sql("INSERT INTO HoatDongSuaChua (MaThietBi, MaLoaiTinhTrang, TrangThai, NgayCapNhat, GhiChu, MaCanBo) VALUES (@p0, @p1, 0, @p2, @p3, @p4)",
					i == 1 ? d40 : device(i), loai, i == 1 ? new DateTime(2025, 3, 5, 10, 30, 0) : DateTime.Now.AddDays(2).AddMinutes(i), "Báo hỏng " + n + "-" + i, staff);

			WebClient web = Admin("/MINONOR_/QuanTri/QLSuaChua.aspx");
			web.PostBack(In(web, "Phòng " + n, "cmdPhong"), "");
			// The first row of the layout lists positions 40 down to 31, and device 40 is shown
			// before device 1.
			Assert.Contains("40,39,38,37,36,35,34,33,32,31", web.Html);
			Assert.True(H(web).IndexOf("Máy " + n + "-40<") < H(web).IndexOf("Máy " + n + "-1<"));
			Assert.DoesNotContain("Báo hỏng " + n + "-1<", H(web));
			web.PostBack("Pager1", "2");
			Assert.Contains("Báo hỏng " + n + "-1<", H(web));

			// Each row lists its devices in the new order; in row one the devices at 40 and 39 swap.
			Func<int, string> json = top => "[" + string.Join(",", Enumerable.Range(0, 10).Select(k => "{\"id\":" + device(top - k) + "}")) + "]";
			// json(top) lists the ids at positions top down to top-9, one row of ten. The Replace
			// swaps the first two ids of row one, and the save assigns positions in list order, so
			// d39 takes position 40.
			web.Set("txtday1", json(40).Replace(d40 + "},{\"id\":" + d39, d39 + "},{\"id\":" + d40));
			web.Set("txtday2", json(30));
			web.Set("txtday3", json(20));
			web.Set("txtday4", json(10));
			web.Click("cmdLuu");
			Assert.Equal(d39, device(40));
			Assert.Equal(d40, device(39));
			Assert.True(H(web).IndexOf("Máy " + n + "-39<") < H(web).IndexOf("Máy " + n + "-40<"));

			web.Click(In(web, "Báo hỏng " + n + "-1<", "cmdEdit"));
			// The report still names the device by its name "-40", although that device now sits
			// at position 39.
			Assert.Contains("Thiết bị: <b>Máy " + n + "-40</b>", H(web));
			Assert.Equal(loai.ToString(), web.Value("cboLoaiTinhTrang"));
			web.Set("cboCanBoQuanLy", staff);
			web.Set("txtHuongGiaiQuyet", "Thay nguồn " + n);
			web.Set("chkTrangThai", "on");
			web.Click("cmdReport");
			Assert.Contains("alert('Cập nhật thông tin thành công!')", web.Html);
			Assert.Contains("Thay nguồn " + n, Row(web, "Báo hỏng " + n + "-1<"));
			// Saving the report adds a detail row with the chosen manager and keeps the report's
			// original day; the ticked TrangThai also sets the device back to working.
			Assert.Equal("Thay nguồn " + n + " 2025-03-05", Sql("SELECT c.HuongGiaiQuyet + ' ' + CONVERT(varchar(10), h.NgayCapNhat, 120) FROM ChiTietHoatDongSuaChua c JOIN HoatDongSuaChua h ON h.MaHoatDongSuaChua = c.MaHoatDongSuaChua WHERE h.GhiChu = @p0 AND c.MaCanBoQuanLy = @p1", "Báo hỏng " + n + "-1", staff));
			Assert.Equal(true, Sql("SELECT TrangThai FROM ThietBi WHERE MaThietBi = @p0", d40));

			// a room with fewer than forty devices fills row one only
			Room(n + "b", staff, 3);
			web.Get("/MINONOR_/QuanTri/QLSuaChua.aspx");
			web.PostBack(In(web, "Phòng " + n + "b", "cmdPhong"), "");
			Assert.Contains("<span class=\"vitri\">3,2,1</span>", web.Html);
		}

		[Fact]
		public void EquipmentOfARoomIsListedPagedDeletedAndSeveralRowsAdded()
		{
			string n = Unique();
			int phong = Room(n, Staff(n), 11);
			WebClient web = Admin("/MINONOR_/QuanTri/QLTaiSan.aspx");
			web.PostBack(In(web, "Phòng " + n, "cmdPhong"), "");
			Assert.Contains("Máy " + n + "-11<", H(web));
			// The first page shows device 11 but not device 1, which is on page 2.
			Assert.DoesNotContain("Máy " + n + "-1<", H(web));
			web.PostBack("Pager1", "2");
			Assert.Contains("Máy " + n + "-1<", H(web));
			web.Click(In(web, "Máy " + n + "-1<", "cmdDelete"));
			Assert.Equal(0, Sql("SELECT COUNT(*) FROM ThietBi WHERE MaPhong = @p0 AND TenThietBi = @p1", phong, "Máy " + n + "-1"));

			// Three rows are added, the middle one removed again, then the rest saved.
			web.Click("cmdLuu");
			// The entry rows are named ctl00, ctl01 and so on. The button of ctl01 first adds
			// ctl02; clicked again, it removes ctl01, after which the Loa row answers to ctl01.
			web.Set("ctl00$txtTenThietBi", "Máy chiếu " + n);
			web.Set("ctl00$txtViTri", "41");
			web.Set("ctl00$txtNgaySuDung", "05/09/2024");
			web.Click("ctl00$btnAddAnother");
			web.Set("ctl01$txtTenThietBi", "Bỏ đi " + n);
			web.Set("ctl01$txtViTri", "42");
			web.Click("ctl01$btnAddAnother");
			web.Set("ctl02$txtTenThietBi", "Loa " + n);
			web.Set("ctl02$txtViTri", "43");
			web.Set("ctl02$txtNgaySuDung", "06/09/2024");
			web.Click("ctl01$btnAddAnother");
			Assert.Equal("Máy chiếu " + n + "|Loa " + n, web.Value("ctl00$txtTenThietBi") + "|" + web.Value("ctl01$txtTenThietBi"));
			web.Click("cmdSave");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			Assert.Equal("41 2024-09-05", Sql("SELECT CAST(ViTri AS varchar) + ' ' + CONVERT(varchar(10), NgaySuDung, 120) FROM ThietBi WHERE MaPhong = @p0 AND TenThietBi = @p1", phong, "Máy chiếu " + n));
			Assert.Equal(1, Sql("SELECT COUNT(*) FROM ThietBi WHERE MaPhong = @p0 AND TenThietBi = @p1 AND ViTri = 43", phong, "Loa " + n));
			// Only the two kept rows are stored, each with its typed position and date.
			Assert.Equal(0, Sql("SELECT COUNT(*) FROM ThietBi WHERE TenThietBi = @p0", "Bỏ đi " + n));
		}
	}
}
