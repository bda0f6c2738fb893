using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'THOI_KHOA_BIEU' table.
	/// </summary>
	public interface IThoiKhoaBieu
	{
		int MaTkb { get; set; }
		string MaLopHp { get; set; }
		DateTime ThoiGianBatDau { get; set; }
		/// <summary>
		/// TuTiet and DenTiet may be null, so callers must check HasValue first.
		/// </summary>
		int? TuTiet { get; set; }
		int? DenTiet { get; set; }
		int MaPhong { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();
	}
}
