/*
 * Runs a chain of entities across the schema through DataRepository's providers, then checks
 * paging and filtering, positional stored-procedure calls, transactions, deep save and load, bulk
 * insert and how a constraint error surfaces. The helpers store a staff member, a room and
 * devices, so each test builds its own rows and reads back only those. The one shared field,
 * deletes, is filled by RoundTrip and replayed at the end of the round-trip test, children before
 * the parents they point to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;
using Xunit;

// The database tests share one stand-in, whose SQLite has one writer: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QLTB.Tests.Data
{
	/// <summary>
	/// The data layer as the site uses it: DataRepository's providers against the SQL Server
	/// stand-in that scripts/test.sh starts (tests/App.config).
	/// </summary>
	public class ProviderTests
	{
		/// <summary>
		/// Appends the first eight hex digits of a new GUID (format "N" has no hyphens), so "CB"
		/// gives a ten-character value that differs on each call and cannot clash with a key
		/// another test stored.
		/// </summary>
		private static string Unique(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		/// <summary>A staff member with a new permission, stored.</summary>
		internal static CanBo NewCanBo()
		{
			// The permission is stored first because the staff row takes its MaQuyen, which is
			// known only once Insert has returned the database key.
			QuyenCanBo quyen = new QuyenCanBo { TenQuyen = "Quyền" };
			DataRepository.QuyenCanBoProvider.Insert(quyen);
			CanBo canBo = new CanBo { MaCanBo = Unique("CB"), TenTruyCap = Unique("u"), MatKhau = "x", HoTen = "Cán bộ", NgayTao = DateTime.Now, MaQuyen = quyen.MaQuyen };
			DataRepository.CanBoProvider.Insert(canBo);
			return canBo;
		}

		/// <summary>A room (with a new arrangement type) of the staff member, stored.</summary>
		internal static PhongHoc NewPhongHoc(CanBo canBo)
		{
			// Same order as NewCanBo: the arrangement type must be stored before the room refers
			// to its key, and the room's MaPhong is read back after its own Insert.
			KieuSapXep kieu = new KieuSapXep { TenKieu = "Kiểu", TrangThai = true };
			DataRepository.KieuSapXepProvider.Insert(kieu);
			PhongHoc phong = new PhongHoc { TenPhong = Unique("P"), MaKieu = kieu.MaKieu, MaCanBo = canBo.MaCanBo };
			DataRepository.PhongHocProvider.Insert(phong);
			return phong;
		}

		/// <summary>
		/// Builds an unstored working device whose name carries its position; callers insert it
		/// themselves or through RoundTrip.
		/// </summary>
		private static ThietBi NewThietBi(PhongHoc phong, int viTri)
		{
			return new ThietBi { TenThietBi = "Máy " + viTri, MaPhong = phong.MaPhong, ViTri = viTri, NgaySuDung = DateTime.Today, TrangThai = true };
		}

		/// <summary>
		/// Deletes queued by RoundTrip; static so the delegates outlive each call, and reset by the
		/// test that uses it.
		/// </summary>
		private static List<Action> deletes;

		/// <summary>
		/// Inserts the entity (a database key comes back), gets it by its key, updates it through
		/// the copy got and reads the change back; its delete is kept for the end.
		/// </summary>
		private static void RoundTrip<E, K>(EntityProviderBase<E, K> provider, E entity, Func<E, object> read, Action<E> change)
			where E : class, IEntityId<K>, new() where K : IEntityKey, new()
		{
			Assert.True(provider.Insert(entity));
			E got = provider.Get(entity.EntityId);
			Assert.Equal(read(entity), read(got));
			change(got);
			Assert.True(provider.Update(got));
			Assert.Equal(read(got), read(provider.Get(entity.EntityId)));
			Assert.NotEqual(read(entity), read(got));
			deletes.Insert(0, delegate
			{
				// Every delegate is put at index 0, so they run newest first. Each one deletes
				// through the original entity, whose key is the inserted one, and the null Get
				// confirms the row is gone.
				Assert.True(provider.Delete(null, entity));
				Assert.Null(provider.Get(entity.EntityId));
			});
		}

		/// <summary>
		/// Each entity is built from keys stored just before it, so the calls follow the foreign
		/// keys: permission before staff, room before device, and so on. Each change must give a
		/// value that differs from the original, because RoundTrip asserts that the updated copy no
		/// longer matches the inserted entity.
		/// </summary>
		[Fact]
		public void InsertGetUpdateDeleteAcrossTheSchema()
		{
			// Reset because the field is static; delegates from an earlier run of this test must
			// not be replayed.
			deletes = new List<Action>();
			QuyenCanBo quyen = new QuyenCanBo { TenQuyen = "Quản lý" };
			RoundTrip(DataRepository.QuyenCanBoProvider, quyen, e => e.TenQuyen, e => e.TenQuyen = "Quản trị");
			CanBo canBo = new CanBo { MaCanBo = Unique("CB"), TenTruyCap = Unique("u"), MatKhau = "x", HoTen = "A", NgayTao = DateTime.Today, MaQuyen = quyen.MaQuyen };
			RoundTrip(DataRepository.CanBoProvider, canBo, e => e.HoTen, e => e.HoTen = "Nguyễn Văn B");
			KieuSapXep kieu = new KieuSapXep { TenKieu = "Dọc", TrangThai = true };
			RoundTrip(DataRepository.KieuSapXepProvider, kieu, e => e.TrangThai, e => e.TrangThai = false);
			PhongHoc phong = new PhongHoc { TenPhong = "P1", MaKieu = kieu.MaKieu, MaCanBo = canBo.MaCanBo };
			RoundTrip(DataRepository.PhongHocProvider, phong, e => e.TenPhong, e => e.TenPhong = "P2");
			ThietBi thietBi = NewThietBi(phong, 1);
			RoundTrip(DataRepository.ThietBiProvider, thietBi, e => e.ViTri, e => e.ViTri = 7);
			LoaiTinhTrang loai = new LoaiTinhTrang { TenLoaiTinhTrang = "Hỏng" };
			RoundTrip(DataRepository.LoaiTinhTrangProvider, loai, e => e.TenLoaiTinhTrang, e => e.TenLoaiTinhTrang = "Hỏng màn hình");
			HoatDongSuaChua hoatDong = new HoatDongSuaChua { MaThietBi = thietBi.MaThietBi, MaLoaiTinhTrang = loai.MaLoaiTinhTrang, TrangThai = false, NgayCapNhat = DateTime.Today, GhiChu = "a", MaCanBo = canBo.MaCanBo };
			RoundTrip(DataRepository.HoatDongSuaChuaProvider, hoatDong, e => e.GhiChu, e => e.GhiChu = "b");
			ChiTietHoatDongSuaChua chiTiet = new ChiTietHoatDongSuaChua { MaHoatDongSuaChua = hoatDong.MaHoatDongSuaChua, MaCanBoQuanLy = canBo.MaCanBo, NgaySuaChua = DateTime.Today, HuongGiaiQuyet = "a" };
			RoundTrip(DataRepository.ChiTietHoatDongSuaChuaProvider, chiTiet, e => e.HuongGiaiQuyet, e => e.HuongGiaiQuyet = "b");
			// The detail's MaHoatDongSuaChua is supplied, not generated; after its insert and
			// update it must still equal the repair's key.
			Assert.Equal(hoatDong.MaHoatDongSuaChua, chiTiet.MaHoatDongSuaChua);
			LienHe lienHe = new LienHe { TieuDe = "a", NoiDung = "n", MaCanBo = canBo.MaCanBo, NgayCapNhat = DateTime.Today, TrangThai = false };
			RoundTrip(DataRepository.LienHeProvider, lienHe, e => e.TieuDe, e => e.TieuDe = "b");
			GiaiDap giaiDap = new GiaiDap { MaLienHe = lienHe.MaLienHe, NoiDung = "a", MaCanBo = canBo.MaCanBo, NgayCapNhat = DateTime.Today };
			RoundTrip(DataRepository.GiaiDapProvider, giaiDap, e => e.NoiDung, e => e.NoiDung = "b");
			Assert.Equal(lienHe.MaLienHe, giaiDap.MaLienHe);
			PhanMem phanMem = new PhanMem { TenPhanMem = "Office", DungLuong = "1 GB" };
			RoundTrip(DataRepository.PhanMemProvider, phanMem, e => e.DungLuong, e => e.DungLuong = "2 GB");
			PhongHocPhanMem phongPhanMem = new PhongHocPhanMem { MaPhong = phong.MaPhong, MaPhanMem = phanMem.MaPhanMem };
			// The new MaPhanMem must point to a stored software row, so NewPhanMem stores a second
			// one when RoundTrip applies the change.
			RoundTrip(DataRepository.PhongHocPhanMemProvider, phongPhanMem, e => e.MaPhanMem, e => e.MaPhanMem = NewPhanMem());
			SinhVien sinhVien = new SinhVien { MaSinhVien = Unique("SV"), HoTen = "a", NgayCapNhat = DateTime.Today };
			RoundTrip(DataRepository.SinhVienProvider, sinhVien, e => e.HoTen, e => e.HoTen = "b");
			LopHocPhan lop = new LopHocPhan { MaLopHp = Unique("L"), TenLopHp = "a", MaCanBo = canBo.MaCanBo };
			RoundTrip(DataRepository.LopHocPhanProvider, lop, e => e.TenLopHp, e => e.TenLopHp = "b");
			BangDiem diem = new BangDiem { MaLopHp = lop.MaLopHp, MaSinhVien = sinhVien.MaSinhVien, Diem1 = "7", NgayCapNhat = DateTime.Today };
			RoundTrip(DataRepository.BangDiemProvider, diem, e => e.Diem1, e => e.Diem1 = "8");
			// DenTiet starts null and becomes 3, so a nullable column goes from null to a value.
			ThoiKhoaBieu tkb = new ThoiKhoaBieu { MaLopHp = lop.MaLopHp, ThoiGianBatDau = DateTime.Today, TuTiet = 1, DenTiet = null, MaPhong = phong.MaPhong };
			RoundTrip(DataRepository.ThoiKhoaBieuProvider, tkb, e => e.DenTiet, e => e.DenTiet = 3);
			NguoiDung nguoiDung = new NguoiDung { HoTen = "a", TenTruyCap = Unique("nd"), MatKhau = "m", MaTruyCap = "t", NgayCapNhat = DateTime.Today };
			RoundTrip(DataRepository.NguoiDungProvider, nguoiDung, e => e.HoTen, e => e.HoTen = "b");
			CauHinhMail mail = new CauHinhMail { TenMail = Unique("m"), MatKhau = "a", TrangThai = true };
			RoundTrip(DataRepository.Provider.CauHinhMailProvider, mail, e => e.MatKhau, e => e.MatKhau = "b");
			// Runs the queued deletes from the mail settings back to the permission, so no row is
			// deleted while another still points to it.
			foreach (Action delete in deletes)
				delete();
		}

		/// <summary>Three devices (positions 1 to 3) in a new room.</summary>
		private static PhongHoc RoomWithThreeDevices()
		{
			// A fresh staff member and room, so the room holds exactly the three devices inserted
			// here.
			PhongHoc phong = NewPhongHoc(NewCanBo());
			for (int viTri = 1; viTri <= 3; viTri++)
				DataRepository.ThietBiProvider.Insert(NewThietBi(phong, viTri));
			return phong;
		}

		[Fact]
		public void GetPagedFindAndGetByForeignKeySelectTheRoomsDevices()
		{
			PhongHoc phong = RoomWithThreeDevices();
			string where = "MaPhong=" + phong.MaPhong;
			int count;

			// Descending order gives 3, 2, 1. With page size 2, page 0 holds 3 and 2 and page
			// index 1 holds only position 1, while count reports all 3 matching rows.
			TList<ThietBi> page = DataRepository.ThietBiProvider.GetPaged(where, "ViTri DESC", 1, 2, out count);
			Assert.Equal(3, count);
			Assert.Equal(new[] { 1 }, Positions(page));
			// With page index 0, page size 0 and an empty order, all three rows come back in
			// position order.
			Assert.Equal(new[] { 1, 2, 3 }, Positions(DataRepository.ThietBiProvider.GetPaged(where, "", 0, 0, out count)));

			Assert.Equal(new[] { 1, 2, 3 }, Positions(DataRepository.ThietBiProvider.Find(where)));
			Assert.Equal(new[] { 1, 2, 3 }, Positions(DataRepository.ThietBiProvider.GetByMaPhong(null, phong.MaPhong)));

			ParameterizedSqlFilterBuilder<ThietBiColumn> filter = new ParameterizedSqlFilterBuilder<ThietBiColumn>();
			// Equals on the room plus a ViTri range from "2" to "3"; the count of 2 shows that
			// both ends are included.
			filter.AppendEquals(ThietBiColumn.MaPhong, phong.MaPhong.ToString()).AppendRange(ThietBiColumn.ViTri, "2", "3");
			// Page 0 of size 1 in descending order keeps only position 3, and count still reports
			// both matches.
			page = DataRepository.ThietBiProvider.Find(filter, "ViTri DESC", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(new[] { 3 }, Positions(page));
		}

		private static int[] Positions(TList<ThietBi> devices)
		{
			List<int> positions = new List<int>();
			foreach (ThietBi device in devices)
				positions.Add(device.ViTri);
			return positions.ToArray();
		}

		[Fact]
		public void ExecuteDataSetPassesTheValuesByPosition()
		{
			PhongHoc phong = RoomWithThreeDevices();
			// The arguments go to the stored procedure by position: where clause, order "ViTri",
			// page index 1, page size 2. In ascending order 1, 2, 3, the second page of two holds
			// only position 3, and the second result table carries the total of 3.
			DataSet data = DataRepository.Provider.ExecuteDataSet("ThietBi_GetPaged", "MaPhong=" + phong.MaPhong, "ViTri", 1, 2);
			Assert.Equal(1, data.Tables[0].Rows.Count);
			Assert.Equal(3, data.Tables[0].Rows[0]["ViTri"]);
			Assert.Equal(3, data.Tables[1].Rows[0][0]);
		}

		[Fact]
		public void ATransactionCommitsOrRollsBack()
		{
			foreach (bool commit in new[] { false, true })
			{
				TransactionManager transaction = DataRepository.Provider.CreateTransaction();
				transaction.BeginTransaction();
				KieuSapXep kieu = new KieuSapXep { TenKieu = "Giao dịch", TrangThai = true };
				// The insert and the lookup both pass the transaction, so the uncommitted row is
				// visible inside it.
				DataRepository.KieuSapXepProvider.Insert(transaction, kieu);
				Assert.NotNull(DataRepository.KieuSapXepProvider.GetByMaKieu(transaction, kieu.MaKieu));
				if (commit)
					transaction.Commit();
				else
					transaction.Rollback();
				// Either ending closes the transaction. The lookup below runs outside it, so it
				// finds the row only after a commit, although kieu.MaKieu still holds the key from
				// a rolled-back insert.
				Assert.False(transaction.IsOpen);
				Assert.Equal(commit, DataRepository.KieuSapXepProvider.GetByMaKieu(kieu.MaKieu) != null);
			}
		}

		[Fact]
		public void DeepSaveAndDeepLoadARoomWithItsDevices()
		{
			CanBo canBo = NewCanBo();
			// NewPhongHoc serves only to give a stored arrangement type for MaKieu; the room saved
			// below is a different, new one.
			PhongHoc phong = new PhongHoc { TenPhong = "Phòng mới", MaKieu = NewPhongHoc(canBo).MaKieu, MaCanBo = canBo.MaCanBo };
			// The devices carry no MaPhong. DeepSave with IncludeChildren stores the room first
			// and gives them its new key, which the count of 2 by MaPhong confirms.
			phong.ThietBiCollection.Add(new ThietBi { TenThietBi = "a", ViTri = 1, NgaySuDung = DateTime.Today });
			phong.ThietBiCollection.Add(new ThietBi { TenThietBi = "b", ViTri = 2, NgaySuDung = DateTime.Today });
			Assert.True(DataRepository.PhongHocProvider.DeepSave(null, phong, DeepSaveType.IncludeChildren));
			Assert.Equal(2, DataRepository.ThietBiProvider.GetByMaPhong(null, phong.MaPhong).Count);

			PhongHoc loaded = DataRepository.PhongHocProvider.GetByMaPhong(phong.MaPhong);
			// This load fills MaCanBoSource but leaves the device collection empty, as the next
			// two asserts check.
			DataRepository.PhongHocProvider.DeepLoad(null, loaded, false, DeepLoadType.ExcludeChildren, typeof(TList<ThietBi>));
			Assert.Equal(canBo.HoTen, loaded.MaCanBoSource.HoTen);
			Assert.Empty(loaded.ThietBiCollection);
			// IncludeChildren loads the devices, and each one points back to this same loaded room
			// object.
			DataRepository.PhongHocProvider.DeepLoad(null, loaded, true, DeepLoadType.IncludeChildren);
			Assert.Equal(new[] { 1, 2 }, Positions(loaded.ThietBiCollection));
			Assert.Same(loaded, loaded.ThietBiCollection[0].MaPhongSource);

			// Removing a stored device from a TList keeps it as deleted, so the DeepSave deletes
			// position 1 and updates the other device to position 5.
			loaded.ThietBiCollection.RemoveAt(0);
			loaded.ThietBiCollection[0].ViTri = 5;
			DataRepository.PhongHocProvider.DeepSave(null, loaded, DeepSaveType.IncludeChildren);
			Assert.Equal(new[] { 5 }, Positions(DataRepository.ThietBiProvider.GetByMaPhong(null, phong.MaPhong)));
		}

		[Fact]
		public void BulkInsertStoresTheAddedEntities()
		{
			TList<SinhVien> students = new TList<SinhVien>();
			for (int i = 0; i < 2; i++)
				students.Add(new SinhVien { MaSinhVien = Unique("BK"), HoTen = "Sinh viên " + i, NgayCapNhat = DateTime.Today });
			// After the single call, each entity is Unchanged and can be read back by its key.
			DataRepository.SinhVienProvider.BulkInsert(null, students);
			foreach (SinhVien student in students)
			{
				Assert.Equal(EntityState.Unchanged, student.EntityState);
				Assert.Equal(student.HoTen, DataRepository.SinhVienProvider.GetByMaSinhVien(student.MaSinhVien).HoTen);
			}
		}

		[Fact]
		public void AForeignKeyViolationSurfacesAsSqlException()
		{
			// MaPhong -1 matches no room, so the insert breaks the foreign key. The SqlException
			// comes out of Insert, and 547 is SQL Server's number for a constraint conflict.
			SqlException error = Assert.Throws<SqlException>(() => DataRepository.ThietBiProvider.Insert(new ThietBi { TenThietBi = "x", MaPhong = -1, NgaySuDung = DateTime.Today }));
			Assert.Equal(547, error.Number);
		}

		/// <summary>
		/// Stores another software row and returns its generated key, which becomes the changed
		/// MaPhanMem in the round trip.
		/// </summary>
		private static int NewPhanMem()
		{
			PhanMem phanMem = new PhanMem { TenPhanMem = "Visual Studio" };
			DataRepository.PhanMemProvider.Insert(phanMem);
			return phanMem.MaPhanMem;
		}
	}
}
