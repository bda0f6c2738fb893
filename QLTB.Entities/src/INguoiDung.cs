using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'NGUOI_DUNG' table.
	/// </summary>
	public interface INguoiDung
	{
		int Id { get; set; }
		string HoTen { get; set; }
		string TenTruyCap { get; set; }
		/// <summary>
		/// MatKhau and MaTruyCap are required strings.
		/// </summary>
		string MatKhau { get; set; }
		string MaTruyCap { get; set; }
		DateTime NgayCapNhat { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();
	}
}
