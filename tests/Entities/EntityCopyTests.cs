/*
 * Checks, with no database, how entities are copied and cloned, including linked ones; how keys
 * load from a Hashtable, compare by value and form tracking-key strings; and how a comparer sorts
 * by a chosen column.
 */
using QLTB.Entities;
using Xunit;

namespace QLTB.Tests.Entities
{
	/// <summary>
	/// Copies, keys and comparers.
	/// </summary>
	public class EntityCopyTests
	{
		[Fact]
		public void CopiesAreIndependentAndKeepLinks()
		{
			LienHe lienHe = new LienHe();
			lienHe.TieuDe = "May hong";
			// Accepted before copying, so the Unchanged state of the copy shows that the copy
			// carries the source's state.
			lienHe.AcceptChanges();
			GiaiDap giaiDap = new GiaiDap();
			giaiDap.NoiDung = "Da sua";
			giaiDap.MaLienHeSource = lienHe;
			lienHe.GiaiDap = giaiDap;

			LienHe copy = lienHe.Copy();
			Assert.NotSame(lienHe, copy);
			Assert.NotSame(giaiDap, copy.GiaiDap);
			Assert.Equal("Da sua", copy.GiaiDap.NoiDung);
			// The two-way link is rebuilt between the new objects and does not lead back to the
			// original message.
			Assert.Same(copy, copy.GiaiDap.MaLienHeSource);
			Assert.Equal(EntityState.Unchanged, copy.EntityState);
			copy.TieuDe = "Khac";
			Assert.Equal("May hong", lienHe.TieuDe);

			LienHe deep = lienHe.DeepCopy();
			Assert.NotSame(giaiDap, deep.GiaiDap);
			Assert.Equal("May hong", deep.TieuDe);

			// A repair's detail met again through its repair is not copied twice.
			HoatDongSuaChua hd = new HoatDongSuaChua();
			ChiTietHoatDongSuaChua ct = new ChiTietHoatDongSuaChua();
			hd.ChiTietHoatDongSuaChua = ct;
			ct.MaHoatDongSuaChuaSource = hd;
			ChiTietHoatDongSuaChua ctCopy = ct.Copy();
			// The copy meets the detail again through its repair and reuses ctCopy there instead
			// of making a second detail.
			Assert.Same(ctCopy, ctCopy.MaHoatDongSuaChuaSource.ChiTietHoatDongSuaChua);

			CauHinhMail mail = new CauHinhMail();
			mail.TenMail = "a@b.vn";
			CauHinhMail clone = (CauHinhMail)mail.Clone();
			clone.TenMail = "c@d.vn";
			Assert.Equal("a@b.vn", mail.TenMail);
		}

		[Fact]
		public void KeysFollowTheirEntityAndCompareByValue()
		{
			KieuSapXep kieu = new KieuSapXep();
			kieu.MaKieu = 7;
			KieuSapXepKey key = new KieuSapXepKey();
			// The key loads its value by column name; the string "7" becomes the int 7 that
			// ToDictionary returns.
			key.Load(new System.Collections.Hashtable { { "MaKieu", "7" } });
			Assert.Equal(kieu.EntityId, key);
			Assert.Equal(7, key.ToDictionary()["MaKieu"]);
			// Same number but a different entity type, so the keys are not equal.
			Assert.NotEqual(new LoaiTinhTrangKey(new LoaiTinhTrang { MaLoaiTinhTrang = 7 }), (EntityKeyBase)key);

			// Setting the key's field writes through to the entity, and the tracking key becomes
			// the type name, a bar and the key value.
			kieu.EntityId.MaKieu = 9;
			Assert.Equal(9, kieu.MaKieu);
			Assert.Equal(EntityLocator.ConstructKeyFromPkItems(typeof(KieuSapXep), 9), kieu.EntityTrackingKey);
			Assert.Equal("KieuSapXep|9", kieu.EntityTrackingKey);
		}

		[Fact]
		public void ComparerSortsByTheChosenColumn()
		{
			TList<ThietBi> list = new TList<ThietBi>();
			list.Add(new ThietBi { TenThietBi = "B", ViTri = 1 });
			list.Add(new ThietBi { TenThietBi = "A", ViTri = 2 });
			System.Collections.Generic.List<ThietBi> sorted = new System.Collections.Generic.List<ThietBi>(list);

			sorted.Sort(new ThietBiComparer(ThietBiColumn.TenThietBi));
			Assert.Equal("A", sorted[0].TenThietBi);
			sorted.Sort(new ThietBiComparer(ThietBiColumn.ViTri));
			Assert.Equal(1, sorted[0].ViTri);
		}
	}
}
