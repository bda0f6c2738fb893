/*
 * Drives the running site through WebClient to check logging in and out, the redirect of anonymous
 * visitors to the login page, the staff home page and the password change. Staff accounts are
 * written straight into CanBo by NewStaff, then logged in through SiteData.LogIn. Every LogIn call
 * builds a new client, so no session carries over between logins.
 */
using System;
using Xunit;
using static QLTB.Tests.Site.SiteData;

namespace QLTB.Tests.Site
{
	/// <summary>
	/// The started site (scripts/start.sh, QLTB_URL): logging in and out, the login wall under MINONOR_,
	/// the staff dashboard of CanBoMaster and the staff's change of password.
	/// </summary>
	public class LoginTests
	{
		/// <summary>A new staff member (CanBo with a plain password); returns MaCanBo, also the user name.</summary>
		static string NewStaff(string password)
		{
			// The code doubles as the login name, because @p0 fills both columns. Dropping the
			// first eight digits of the ticks keeps the code short while it still changes between
			// calls.
			string ma = "T" + DateTime.Now.Ticks.ToString().Substring(8);
			int quyen = Convert.ToInt32(Sql("INSERT INTO QuyenCanBo (TenQuyen) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", "Giảng viên"));
			Sql("INSERT INTO CanBo (MaCanBo, TenTruyCap, MatKhau, HoTen, NgayTao, MaQuyen) VALUES (@p0, @p0, @p1, @p2, @p3, @p4)",
				ma, password, "Nguyễn Văn " + ma, DateTime.Now, quyen);
			return ma;
		}

		[Fact]
		public void AdministratorLogsInAndOut()
		{
			WebClient web = LogIn("admin", "admin123");
			Assert.Equal("/MINONOR_/HomeAdmin.aspx", web.Url.AbsolutePath);
			Assert.Contains("DanhMuc/DMCanBo.aspx", web.Html);

			// After logging out, the admin page is requested again to prove the session is gone
			// and the page is not merely hidden from the menu.
			web.Click("linkThoat");
			Assert.Equal("/MINONOR_/_default.aspx", web.Url.AbsolutePath);
			web.Get("/MINONOR_/HomeAdmin.aspx");
			Assert.Equal("/MINONOR_/_default.aspx", web.Url.AbsolutePath);
		}

		[Fact]
		public void PagesUnderMinonorNeedLogin()
		{
			// A client with no cookies yet is sent back to the login page, and that redirect
			// carries ReturnUrl in its query.
			WebClient web = new WebClient();
			web.Get("/MINONOR_/HomeCanBo.aspx");
			Assert.Equal("/MINONOR_/_default.aspx", web.Url.AbsolutePath);
			Assert.Contains("ReturnUrl", web.Url.Query);
			Assert.Contains("txtTenTruyCap", web.Html);
		}

		[Fact]
		public void LoginRejectsUnknownUserAndWrongPassword()
		{
			WebClient web = LogIn("khongco" + DateTime.Now.Ticks, "x");
			Assert.Equal("/MINONOR_/_default.aspx", web.Url.AbsolutePath);
			Assert.Contains("Người dùng không tồn tại trong hệ thống", web.Html);

			// A known user with a wrong password gets a different message from an unknown user,
			// and the staff case below shows that CanBo accounts are checked as well.
			web = LogIn("admin", "sai");
			Assert.Equal("/MINONOR_/_default.aspx", web.Url.AbsolutePath);
			Assert.Contains("Mật khẩu không đúng", web.Html);

			string staff = NewStaff("dung");
			web = LogIn(staff, "sai");
			Assert.Equal("/MINONOR_/_default.aspx", web.Url.AbsolutePath);
			Assert.Contains("Mật khẩu không đúng", web.Html);
		}

		[Fact]
		public void StaffDashboardShowsReportsRepliesAndMarksThemRead()
		{
			string staff = NewStaff("mk1");
			int kieu = Convert.ToInt32(Sql("INSERT INTO KieuSapXep (TenKieu, TrangThai) VALUES (@p0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", "Hàng"));
			int phong = Convert.ToInt32(Sql("INSERT INTO PhongHoc (TenPhong, MaKieu, MaCanBo) VALUES (@p0, @p1, @p2); SELECT CAST(SCOPE_IDENTITY() AS int)", "P" + staff, kieu, staff));
			int thietBi = Convert.ToInt32(Sql("INSERT INTO ThietBi (TenThietBi, MaPhong, ViTri, NgaySuDung, TrangThai) VALUES (@p0, @p1, 1, @p2, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
				"Máy " + staff, phong, DateTime.Now.AddYears(-1)));
			int loai = Convert.ToInt32(Sql("INSERT INTO LoaiTinhTrang (TenLoaiTinhTrang) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", "Hỏng màn hình"));
			// Six reports dated 6 hours ago down to 1 hour ago (i - 7 gives -6 to -1). Report 6 is
			// the newest, so it is on page one and report 1 is pushed to page two.
			for (int i = 1; i <= 6; i++)
				Sql("INSERT INTO HoatDongSuaChua (MaThietBi, MaLoaiTinhTrang, TrangThai, NgayCapNhat, GhiChu, MaCanBo) VALUES (@p0, @p1, 0, @p2, @p3, @p4)",
					thietBi, loai, DateTime.Now.AddHours(i - 7), "Báo cáo số " + i + ".", staff);
			int lienHe = Convert.ToInt32(Sql("INSERT INTO LienHe (TieuDe, NoiDung, MaCanBo, NgayCapNhat, TrangThai) VALUES (@p0, @p1, @p2, @p3, 1); SELECT CAST(SCOPE_IDENTITY() AS int)",
				"Máy chậm", "Máy chạy rất chậm", staff, DateTime.Now));
			// A reply with no MaCanBo on a contact already set to TrangThai 1; the home page
			// counts it as one answered contact.
			Sql("INSERT INTO GiaiDap (MaLienHe, NoiDung, MaCanBo, NgayCapNhat) VALUES (@p0, @p1, NULL, @p2)", lienHe, "Đã cài lại máy", DateTime.Now);

			WebClient web = LogIn(staff, "mk1");
			Assert.Equal("/MINONOR_/HomeCanBo.aspx", web.Url.AbsolutePath);
			Assert.Equal("6", web.Text("lblThongBao"));
			Assert.Equal("6", web.Text("lblTienTrinh"));
			Assert.Contains("Liên hệ đã được trả lời</b> (1)", web.Html);
			Assert.Contains("Đã cài lại máy", web.Html);
			Assert.Contains("Máy " + staff, web.Html);
			Assert.Contains("Báo cáo số 6.", web.Html);
			Assert.DoesNotContain("Báo cáo số 1.", web.Html);

			web.PostBack("Pager1", "2");
			Assert.Contains("Báo cáo số 1.", web.Html);
			Assert.DoesNotContain("Báo cáo số 6.", web.Html);

			// The button marks the reports as read, so the notice count drops from 6 to 0.
			web.Click("cmdThongBao");
			Assert.Equal("0", web.Text("lblThongBao"));
		}

		[Fact]
		public void StaffChangesPasswordThenLogsInWithIt()
		{
			string staff = NewStaff("cu123");
			WebClient web = LogIn(staff, "cu123");
			web.Get("/MINONOR_/ThayDoiMatKhau.aspx");
			// Each attempt sets all three boxes again before clicking. The first attempt fails on
			// the current password and the second on the confirmation.
			web.Set("txtMatKhau", "sai");
			web.Set("txtMatKhauMoi", "moi456");
			web.Set("txtMatKhauXacNhan", "moi456");
			web.Click("cmdSave");
			Assert.Contains("Mật khẩu nhập vào không chính xác", web.Html);

			web.Set("txtMatKhau", "cu123");
			web.Set("txtMatKhauMoi", "moi456");
			web.Set("txtMatKhauXacNhan", "khac");
			web.Click("cmdSave");
			Assert.Contains("Mật khẩu mới và mật khẩu xác nhận nhập vào không giống nhau", web.Html);

			web.Set("txtMatKhau", "cu123");
			web.Set("txtMatKhauMoi", "moi456");
			web.Set("txtMatKhauXacNhan", "moi456");
			web.Click("cmdSave");
			Assert.Contains("alert('Thành Công')", web.Html);

			// After a successful change only the new password logs in, and the old one now gets
			// the wrong-password message.
			web.Click("linkThoat");
			Assert.Equal("/MINONOR_/_default.aspx", web.Url.AbsolutePath);
			Assert.Contains("Mật khẩu không đúng", LogIn(staff, "cu123").Html);
			Assert.Equal("/MINONOR_/HomeCanBo.aspx", LogIn(staff, "moi456").Url.AbsolutePath);
		}
	}
}
