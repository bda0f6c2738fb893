/*
 * Checks the staff pages, the administrator summary and the public grade search. Each test seeds
 * its data through SiteData.Sql and Id, then drives the pages with WebClient. NewStaff and NewRoom
 * build a fresh account and room per test, and Device and Report attach repair reports to a room's
 * devices. Main cuts the master page's dashboard off the HTML so assertions only see the page's
 * own list. Reports are dated hours apart, so their newest-first order, and with it the pager page
 * each one falls on, is known in advance.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static QLTB.Tests.Site.SiteData;

namespace QLTB.Tests.Site
{
	/// <summary>
	/// The started site (QLTB_URL): the staff pages under MINONOR_/BaoCao on CanBoMaster, the administrator's
	/// summary report and the public grade search of ~/Default.aspx.
	/// </summary>
	public class StaffPagesTests
	{
		/// <summary>A new staff member with the given MaQuyen (password "mk"); returns MaCanBo, also the user name.</summary>
		static string NewStaff(int quyen)
		{
			// MaQuyen is an identity column, so a missing role is inserted with IDENTITY_INSERT to
			// get exactly the id asked for. The software page treats role 2 differently from role
			// 1.
			if (Convert.ToInt32(Sql("SELECT COUNT(*) FROM QuyenCanBo WHERE MaQuyen=@p0", quyen)) == 0)
				Sql("SET IDENTITY_INSERT QuyenCanBo ON; INSERT INTO QuyenCanBo (MaQuyen, TenQuyen) VALUES (@p0, @p1); SET IDENTITY_INSERT QuyenCanBo OFF", quyen, "Quyền " + quyen);
			// Drops seven leading tick digits, keeping one more digit than the other helpers.
			string ma = "S" + DateTime.Now.Ticks.ToString().Substring(7);
			Sql("INSERT INTO CanBo (MaCanBo, TenTruyCap, MatKhau, HoTen, NgayTao, MaQuyen) VALUES (@p0, @p0, 'mk', @p1, @p2, @p3)",
				ma, "Trần Thị " + ma, DateTime.Now, quyen);
			return ma;
		}

		/// <summary>A room "P{n} {staff}" managed by the staff member, with n working devices "May{ViTri} {room}" at positions 1..n.</summary>
		static int NewRoom(string staff, int n)
		{
			int kieu = Id("INSERT INTO KieuSapXep (TenKieu, TrangThai) VALUES (@p0, 1)", "Hàng");
			int phong = Id("INSERT INTO PhongHoc (TenPhong, MaKieu, MaCanBo) VALUES (@p0, @p1, @p2)", "P" + n + " " + staff, kieu, staff);
			// Device names use the room's id, not its name. Each position 1..n is used once per
			// room, which Device relies on.
			for (int i = 1; i <= n; i++)
				Sql("INSERT INTO ThietBi (TenThietBi, MaPhong, ViTri, NgaySuDung, TrangThai) VALUES (@p0, @p1, @p2, @p3, 1)",
					"May" + i + " " + phong, phong, i, DateTime.Now.AddYears(-1));
			return phong;
		}

		[Fact]
		public void StaffReportsAFaultyDeviceOnceAndTheDashboardShowsIt()
		{
			string staff = NewStaff(1);
			int phong = NewRoom(staff, 40);
			int loai = Id("INSERT INTO LoaiTinhTrang (TenLoaiTinhTrang) VALUES (@p0)", "Hỏng chuột");
			WebClient web = LogIn(staff, "mk");
			web.Get("/MINONOR_/BaoCao/TinhTrangHoatDong.aspx");
			web.Set("cboPhongHoc", phong.ToString());
			web.PostBack("cboPhongHoc", "");
			Assert.Contains("(40 máy)", web.Html);
			Assert.Contains("Cán bộ Quản lý P40 " + staff + ": <b>Trần Thị " + staff, web.Html);
			// rows of ten by ViTri, highest first: row one starts with position 40, row four ends with 1
			Assert.Contains(">May40 " + phong + "<", Regex.Match(web.Html, "rpDay1_ctl00_cmdSelect.*?</a>").Value);
			Assert.Contains(">May1 " + phong + "<", Regex.Match(web.Html, "rpDay4_ctl09_cmdSelect.*?</a>").Value);

			web.PostBack("rpDay2$ctl00$cmdSelect", "");
			Assert.Contains("Tên thiết bị: <font color=red>May30 " + phong, web.Html);
			web.Set("cboLoaiTinhTrang", loai.ToString());
			web.Set("txtGhiChu", "Chuột không nhận " + staff);
			// Saving the report takes the device out of TrangThai 1 and draws it with the red
			// cross icon.
			web.Click("cmdLuu");
			Assert.Contains("Báo cáo thành công!", web.Html);
			Assert.Contains("redx.png", Regex.Match(web.Html, "rpDay2_ctl00_cmdSelect.*?</a>").Value);
			Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM ThietBi WHERE MaPhong=@p0 AND ViTri=30 AND TrangThai=1", phong)));

			// the same device again: the page refuses it
			web.PostBack("rpDay2$ctl00$cmdSelect", "");
			Assert.Contains("Thiết bị đã được báo cáo hoặc đang trong quá trình sửa chữa!", web.Html);
			Assert.Contains("disabled", Regex.Match(web.Html, "<input[^>]*cmdLuu[^>]*>").Value);

			web.Get("/MINONOR_/HomeCanBo.aspx");
			Assert.Equal("1", web.Text("lblThongBao"));
			Assert.Equal("1", web.Text("lblTienTrinh"));
			Assert.Contains("Chuột không nhận " + staff, web.Html);

			// a room with fewer than forty machines fills row one only
			int nho = NewRoom(staff, 3);
			web.Get("/MINONOR_/BaoCao/TinhTrangHoatDong.aspx");
			web.Set("cboPhongHoc", nho.ToString());
			web.PostBack("cboPhongHoc", "");
			Assert.Contains("(3 máy)", web.Html);
			// With three devices the first row lists positions 3,2,1 in the vitri1 span.
			Assert.Contains("<span id=\"vitri1\">3,2,1</span>", web.Html);
		}

		/// <summary>The page's own part of a CanBoMaster page, after the master's dashboard and menu.</summary>
		static string Main(WebClient web)
		{
			// Cuts at the contact-admin menu link so that reports in the master's dashboard are
			// not matched. If that text is absent, IndexOf gives -1 and Substring throws.
			return web.Html.Substring(web.Html.IndexOf("Liên hệ quản trị</a>"));
		}

		static int Device(int phong, int viTri)
		{
			return Convert.ToInt32(Sql("SELECT MaThietBi FROM ThietBi WHERE MaPhong=@p0 AND ViTri=@p1", phong, viTri));
		}

		static int Report(int thietBi, string staff, string ghiChu, int hoursAgo)
		{
			// Each report gets a new fault type and TrangThai 0, dated hoursAgo hours before now.
			int loai = Id("INSERT INTO LoaiTinhTrang (TenLoaiTinhTrang) VALUES (@p0)", "Hỏng bàn phím");
			return Id("INSERT INTO HoatDongSuaChua (MaThietBi, MaLoaiTinhTrang, TrangThai, NgayCapNhat, GhiChu, MaCanBo) VALUES (@p0, @p1, 0, @p2, @p3, @p4)",
				thietBi, loai, DateTime.Now.AddHours(-hoursAgo), ghiChu, staff);
		}

		[Fact]
		public void StaffSeeOwnReportsFilteredPagedAndPrintable()
		{
			string staff = NewStaff(1), other = NewStaff(1);
			int a = NewRoom(staff, 2), b = NewRoom(staff, 1);
			Sql("UPDATE ThietBi SET TrangThai=0 WHERE MaThietBi=@p0", Device(a, 1));
			// A1 to A10 are 19 down to 10 hours old, so A10 is the newest own report. Hỏng A1 (30
			// hours) and B (40 hours) are the oldest and land on page two. The other staff
			// member's report is the newest of all but must not appear.
			for (int i = 1; i <= 10; i++)
				Report(Device(a, 2), staff, "Báo cáo A" + i + ".", 20 - i);
			int hong = Report(Device(a, 1), staff, "Hỏng A1.", 30);
			Report(Device(b, 1), staff, "Báo cáo B.", 40);
			Report(Device(b, 1), other, "Của người khác.", 1);
			Sql("INSERT INTO ChiTietHoatDongSuaChua (MaHoatDongSuaChua, MaCanBoQuanLy, NgaySuaChua, HuongGiaiQuyet) VALUES (@p0, @p1, @p2, @p3)",
				hong, staff, new DateTime(2024, 3, 5), "Thay nguồn");

			WebClient web = LogIn(staff, "mk");
			web.Get("/MINONOR_/BaoCao/XemTinhTrang.aspx");
			Assert.Contains("Báo cáo A10.", Main(web));
			Assert.DoesNotContain("Báo cáo B.", Main(web));
			Assert.DoesNotContain("Của người khác.", Main(web));
			// On BaoCao pages the pager sits in the content placeholder, so its postback name
			// carries the ContentPlaceHolder1$ prefix.
			web.PostBack("ContentPlaceHolder1$Pager1", "2");
			Assert.Contains("Hỏng A1.", Main(web));
			Assert.Contains("Thay nguồn", Main(web));
			// The repair date is expected day first, as day/month/year.
			Assert.Contains("05/03/2024", Main(web));
			Assert.Contains("Báo cáo B.", Main(web));
			Assert.DoesNotContain("Báo cáo A10.", Main(web));

			// Returns to page one before filtering by room b, whose only own report has no repair
			// record and shows the pending text.
			web.PostBack("ContentPlaceHolder1$Pager1", "1");
			web.Set("cboPhongHoc", b.ToString());
			web.PostBack("cboPhongHoc", "");
			Assert.Contains("Báo cáo B.", Main(web));
			Assert.Contains("Chờ cập nhật", Main(web));
			Assert.DoesNotContain("Báo cáo A", Main(web));

			web.Set("cboPhongHoc", a.ToString());
			web.PostBack("cboPhongHoc", "");
			web.PostBack("ContentPlaceHolder1$Pager1", "2");
			// With the checkbox ticked, only the report on A1 is left of room a's reports.
			web.Set("chkTrangThai", "on");
			web.PostBack("chkTrangThai", "");
			Assert.Contains("Hỏng A1.", Main(web));
			Assert.DoesNotContain("Báo cáo A", Main(web));

			web.Click("cmdPrint");
			Assert.Contains("PrintDiv()", web.Html);
		}

		[Fact]
		public void RoomManagerAssignsAndAddsSoftwareAndStaffSeeIt()
		{
			// Role 2 gets the software-creation button and role 1 does not, which the teacher's
			// view checks at the end.
			string manager = NewStaff(2), teacher = NewStaff(1);
			int phong = NewRoom(manager, 1);
			string ten = "Visual Studio " + manager;
			int pm = Id("INSERT INTO PhanMem (TenPhanMem, DungLuong, DuongDan, GhiChu) VALUES (@p0, '8 GB', 'C:\\VS', NULL)", ten);

			WebClient web = LogIn(manager, "mk");
			web.Get("/MINONOR_/BaoCao/DanhSachPhanMem.aspx");
			web.Click("cmdTaoPhanMem");
			web.Click("cmdChon");
			Assert.Contains(": P1 " + manager, web.Html);
			// Finds the repeater item whose hidden H_MaPhanMem holds the new software's id, then
			// builds that item's postback name, for example rpDSPhanMem$ctl03$cmdSelect.
			string box = "rpDSPhanMem$" + Regex.Match(web.Html, "name=\"[^\"]*rpDSPhanMem\\$(ctl\\d+)\\$H_MaPhanMem\" [^>]*value=\"" + pm + "\"").Groups[1].Value + "$cmdSelect";
			web.Click(box);
			Assert.Contains("checked_checkbox.png", Regex.Match(web.Html, "<input[^>]*" + box.Replace("$", "\\$") + "[^>]*>").Value);
			web.Click("cmdLuu");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			// Saving writes exactly one PhongHocPhanMem row for this room and the ticked software.
			Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM PhongHocPhanMem WHERE MaPhong=@p0 AND MaPhanMem=@p1", phong, pm)));

			web.Click("cmdThemPhanMem");
			web.Set("txtTen", "Eclipse " + manager);
			web.Set("txtDungLuong", "1 GB");
			web.Click("cmdSave");
			Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			Assert.Contains("Eclipse " + manager, web.Html);

			// The teacher sees the assigned software and the room's one machine. The Eclipse entry
			// is absent because it was added to the list without being assigned to the room.
			web = LogIn(teacher, "mk");
			web.Get("/MINONOR_/BaoCao/DanhSachPhanMem.aspx");
			Assert.DoesNotContain("cmdTaoPhanMem", web.Html);
			web.Set("cboPhongHoc", phong.ToString());
			web.PostBack("cboPhongHoc", "");
			Assert.Contains(ten, web.Html);
			Assert.Contains("(1 máy)", web.Html);
			Assert.DoesNotContain("Eclipse " + manager, web.Html);
		}

		[Fact]
		public void StaffSendMessagesAndReadReplies()
		{
			string staff = NewStaff(1);
			WebClient web = LogIn(staff, "mk");
			web.Get("/MINONOR_/BaoCao/LienHeQuanTri.aspx");
			// Eleven messages fill more than one page: the newest, 11, is on page one and 1 is on
			// page two. The trailing dot stops "Tiêu đề 1." from matching 10 or 11.
			for (int i = 1; i <= 11; i++)
			{
				web.Set("txtTieuDe", "Tiêu đề " + i + ".");
				web.Set("txtNoiDung", "Máy chiếu hỏng " + i + ".");
				web.Click("cmdSend");
				Assert.Contains("alert('Cập nhật thành công!')", web.Html);
			}
			Assert.Equal("", web.Value("txtTieuDe"));
			Assert.Contains("Tiêu đề 11.", web.Html);
			Assert.DoesNotContain("Tiêu đề 1.", web.Html);
			web.PostBack("ContentPlaceHolder1$Pager1", "2");
			Assert.Contains("Tiêu đề 1.", web.Html);

			int lienHe = Convert.ToInt32(Sql("SELECT MaLienHe FROM LienHe WHERE MaCanBo=@p0 AND TieuDe=@p1", staff, "Tiêu đề 11."));
			// Marking message 11 answered and adding a reply makes the page show the reply and an
			// answered count of 1. The checkbox then hides message 11 while 10 stays.
			Sql("UPDATE LienHe SET TrangThai=1 WHERE MaLienHe=@p0", lienHe);
			Sql("INSERT INTO GiaiDap (MaLienHe, NoiDung, MaCanBo, NgayCapNhat) VALUES (@p0, @p1, NULL, @p2)", lienHe, "Đã thay bóng đèn", DateTime.Now);
			web.Get("/MINONOR_/BaoCao/LienHeQuanTri.aspx");
			Assert.Contains("Đã thay bóng đèn", web.Html);
			Assert.Contains("Liên hệ đã được trả lời</b> (1)", web.Html);
			web.Set("chkTrangThai", "on");
			web.PostBack("chkTrangThai", "");
			Assert.DoesNotContain("Tiêu đề 11.", Main(web));
			Assert.Contains("Tiêu đề 10.", Main(web));
		}

		[Fact]
		public void AdministratorSummaryReportPagesRepairsPerRoom()
		{
			string staff = NewStaff(1);
			int phong = NewRoom(staff, 2);
			// Seven reports on device 1, aged 9 down to 3 hours, plus one repaired report on
			// device 2 aged 20 hours. That gives the room 8 reports, 1 with a repair record and 7
			// without.
			for (int i = 1; i <= 7; i++)
				Report(Device(phong, 1), staff, "Sự cố " + i + ".", 10 - i);
			int sua = Report(Device(phong, 2), staff, "Sự cố đã sửa.", 20);
			Sql("INSERT INTO ChiTietHoatDongSuaChua (MaHoatDongSuaChua, MaCanBoQuanLy, NgaySuaChua, HuongGiaiQuyet) VALUES (@p0, @p1, @p2, @p3)",
				sua, staff, DateTime.Now, "Cài lại Windows");
			int pm = Id("INSERT INTO PhanMem (TenPhanMem) VALUES (@p0)", "Office");
			Sql("INSERT INTO PhongHocPhanMem (MaPhong, MaPhanMem) VALUES (@p0, @p1)", phong, pm);

			WebClient web = LogIn("admin", "admin123");
			web.Get("/MINONOR_/BaoCao/Tong_Hop_Bao_Cao.aspx");
			string room = Regex.Match(web.Html, "<h3>P2 " + staff + "</h3>.*?(?=<h3>|<h2>)", RegexOptions.Singleline).Value;
			// 1 of 8 is 12.5% and 7 of 8 is 87.5%, but they are expected as 12% and 87%, so the
			// percentages are cut, not rounded.
			Assert.Matches("Trần Thị " + staff + "</td>\\s*<td>2</td>\\s*<td>8</td>\\s*<td>1</td>\\s*<td>7</td>\\s*<td>12%</td>\\s*<td>87%</td>\\s*<td>Hư hỏng nhiều</td>", room);
			// The room's own report list is paged newest first: 7 is on page one and 2 is not.
			// Page two holds 1 and the repaired report.
			Assert.Contains("Sự cố 7.", room);
			Assert.DoesNotContain("Sự cố 2.", room);
			Assert.Matches("<td>P2 " + staff + "</td>\\s*<td>1</td>\\s*<td><font color='brown'>Quá ít</font></td>", web.Html);

			// The pager link's href is HTML-encoded, so it is decoded before being requested.
			string next = WebUtility.HtmlDecode(Regex.Match(room, "href=\"([^\"]*)\">2</a>").Groups[1].Value);
			web.Get(next);
			room = Regex.Match(web.Html, "<h3>P2 " + staff + "</h3>.*?(?=<h3>|<h2>)", RegexOptions.Singleline).Value;
			Assert.Contains("Sự cố 1.", room);
			Assert.Contains("Cài lại Windows", room);
			Assert.DoesNotContain("Sự cố 7.", room);

			web.Click("cmdPrint");
			Assert.Contains("PrintDiv()", web.Html);

			// a room with no devices and no reports is rated normal
			NewRoom(staff, 0);
			web.Get("/MINONOR_/BaoCao/Tong_Hop_Bao_Cao.aspx");
			Assert.Contains("<td>Bình thường</td>", Regex.Match(web.Html, "<h3>P0 " + staff + "</h3>.*?(?=<h3>|<h2>)", RegexOptions.Singleline).Value);
		}

		[Fact]
		public void VisitorSearchesGradesByStudentCode()
		{
			// The staff code doubles as MaLopHP, making the class unique per run; the grades are
			// stored as strings.
			string sv = "SV" + DateTime.Now.Ticks.ToString().Substring(6), staff = NewStaff(1);
			Sql("INSERT INTO SinhVien (MaSinhVien, HoTen, NgayCapNhat) VALUES (@p0, @p1, @p2)", sv, "Lê Văn Tám", DateTime.Now);
			Sql("INSERT INTO LopHocPhan (MaLopHP, TenLopHP, MaCanBo) VALUES (@p0, @p1, @p2)", staff, "Cơ sở dữ liệu", staff);
			Sql("INSERT INTO BangDiem (MaLopHP, MaSinhVien, Diem1, DiemTKHP, DiemChu, NgayCapNhat) VALUES (@p0, @p1, '8', '8.5', 'A', @p2)", staff, sv, DateTime.Now);

			WebClient web = new WebClient();
			web.Get("/Default.aspx");
			web.Set("txtTuKhoa", sv);
			web.Click("cmdTimKiem");
			Assert.Contains("Lê Văn Tám", web.Html);
			Assert.Matches("<td>8.5</td>\\s*<td>A</td>", web.Html);

			// A key one character longer than the student code finds nothing.
			web.Set("txtTuKhoa", sv + "X");
			web.Click("cmdTimKiem");
			Assert.DoesNotContain("Lê Văn Tám", web.Html);
		}
	}
}
