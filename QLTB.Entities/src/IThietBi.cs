using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'THIET_BI' table.
	/// </summary>
	public interface IThietBi
	{
		int MaThietBi { get; set; }
		string TenThietBi { get; set; }
		int MaPhong { get; set; }
		/// <summary>
		/// ViTri is the position within room MaPhong.
		/// </summary>
		int ViTri { get; set; }
		DateTime NgaySuDung { get; set; }
		bool TrangThai { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Repair history for this device.
		/// </summary>
		TList<HoatDongSuaChua> HoatDongSuaChuaCollection { get; set; }
	}
}
