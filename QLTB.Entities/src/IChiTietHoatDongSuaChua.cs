using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'CHI_TIET_HOAT_DONG_SUA_CHUA' table. Mô tả chi tiết hoạt động sửa chữa của thiết bị
	/// </summary>
	public interface IChiTietHoatDongSuaChua
	{
		/// <summary>
		/// Shares its key with HoatDongSuaChua, one detail per repair activity.
		/// </summary>
		int MaHoatDongSuaChua { get; set; }
		string MaCanBoQuanLy { get; set; }
		/// <summary>
		/// NgaySuaChua is nullable and may be unset.
		/// </summary>
		DateTime? NgaySuaChua { get; set; }
		string HuongGiaiQuyet { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();
	}
}
