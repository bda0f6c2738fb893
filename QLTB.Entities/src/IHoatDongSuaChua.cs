using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'HOAT_DONG_SUA_CHUA' table.
	/// </summary>
	public interface IHoatDongSuaChua
	{
		int MaHoatDongSuaChua { get; set; }
		int MaThietBi { get; set; }
		int MaLoaiTinhTrang { get; set; }
		bool TrangThai { get; set; }
		DateTime NgayCapNhat { get; set; }
		string GhiChu { get; set; }
		string MaCanBo { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// A single detail object, not a collection, because the two tables share a key.
		/// </summary>
		ChiTietHoatDongSuaChua ChiTietHoatDongSuaChua { get; set; }
	}
}
