/*
 * Calls the DataBindSQL helpers directly against the site's database. Rows are seeded with raw SQL
 * through Scalar, then the results are checked column by column. One test checks that
 * QueryToDataTable returns the selected columns in order and lets a SqlException escape when the
 * table does not exist. The other seeds a whole room and checks that room's counts in
 * TableThongKe.
 */
using System;
using System.Data;
using System.Linq;
using CalnoRex.App_Code;
using Xunit;

namespace QLTB.Tests.Site
{
	/// <summary>
	/// The site's ad-hoc query helpers CalnoRex.App_Code.DataBindSQL, called directly against the started stand-in
	/// (connection string netTiersConnectionString from App.config).
	/// </summary>
	public class DataBindSqlTests
	{
		/// <summary>
		/// Reads the first cell of the first row, so every statement passed here ends in a SELECT;
		/// a statement that yields no row would make Rows[0] throw.
		/// </summary>
		static int Scalar(string sql)
		{
			return Convert.ToInt32(DataBindSQL.QueryToDataTable(sql).Rows[0][0]);
		}

		[Fact]
		public void QueryToDataTableReturnsTheRowsAndThrowsOnBadSql()
		{
			// The ticks make the name unique, so the WHERE below matches only this row and the
			// joined string has a single entry.
			string ten = "Phần mềm " + DateTime.Now.Ticks;
			Scalar("INSERT INTO PhanMem (TenPhanMem, DungLuong) VALUES (N'" + ten + "', '2 GB'); SELECT CAST(SCOPE_IDENTITY() AS int)");
			DataTable table = DataBindSQL.QueryToDataTable("SELECT TenPhanMem, DungLuong FROM PhanMem WHERE TenPhanMem = N'" + ten + "'");
			Assert.Equal(new[] { "TenPhanMem", "DungLuong" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal(ten + "|2 GB", string.Join("|", table.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1])));

			Assert.Throws<System.Data.SqlClient.SqlException>(() => DataBindSQL.QueryToDataTable("SELECT * FROM KhongCoBang"));
		}

		[Fact]
		public void TableThongKeCountsDevicesSoftwareAndReportsPerRoom()
		{
			string ma = "K" + DateTime.Now.Ticks.ToString().Substring(8);
			int quyen = Scalar("INSERT INTO QuyenCanBo (TenQuyen) VALUES (N'Giảng viên'); SELECT CAST(SCOPE_IDENTITY() AS int)");
			Scalar("INSERT INTO CanBo (MaCanBo, TenTruyCap, MatKhau, HoTen, NgayTao, MaQuyen) VALUES ('" + ma + "', '" + ma + "', 'mk', N'Cán bộ', GETDATE(), " + quyen + "); SELECT 1");
			int kieu = Scalar("INSERT INTO KieuSapXep (TenKieu, TrangThai) VALUES (N'Hàng', 1); SELECT CAST(SCOPE_IDENTITY() AS int)");
			int phong = Scalar("INSERT INTO PhongHoc (TenPhong, MaKieu, MaCanBo) VALUES (N'Phòng " + ma + "', " + kieu + ", '" + ma + "'); SELECT CAST(SCOPE_IDENTITY() AS int)");
			int hong = 0;
			// Three devices at positions 1 to 3, and only the third gets TrangThai 0. Because hong
			// is overwritten on each pass, it ends up holding that third device's id.
			for (int i = 1; i <= 3; i++)
				hong = Scalar("INSERT INTO ThietBi (TenThietBi, MaPhong, ViTri, NgaySuDung, TrangThai) VALUES (N'Máy', " + phong + ", " + i + ", GETDATE(), " + (i == 3 ? 0 : 1) + "); SELECT CAST(SCOPE_IDENTITY() AS int)");
			int loai = Scalar("INSERT INTO LoaiTinhTrang (TenLoaiTinhTrang) VALUES (N'Hỏng'); SELECT CAST(SCOPE_IDENTITY() AS int)");
			for (int i = 1; i <= 2; i++)
				Scalar("INSERT INTO HoatDongSuaChua (MaThietBi, MaLoaiTinhTrang, TrangThai, NgayCapNhat, GhiChu, MaCanBo) VALUES (" + hong + ", " + loai + ", 0, GETDATE(), N'x', '" + ma + "'); SELECT 1");
			int pm = Scalar("INSERT INTO PhanMem (TenPhanMem) VALUES (N'Office'); SELECT CAST(SCOPE_IDENTITY() AS int)");
			Scalar("INSERT INTO PhongHocPhanMem (MaPhong, MaPhanMem) VALUES (" + phong + ", " + pm + "); SELECT 1");

			DataTable table = new DataBindSQL().TableThongKe();
			DataRow row = table.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["MaPhong"]) == phong);
			// The expected row is 3 devices, 1 of them with TrangThai 0, 1 linked software and 2
			// repair reports, both reports on the device inserted last.
			Assert.Equal("Phòng " + ma + " 3 1 1 2", string.Join(" ", row["TenPhong"], row["SoThietBi"], row["SoThietBiHong"], row["SoPhanMem"], row["SoBaoCaoSuaChua"]));
		}
	}
}
