using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'SINH_VIEN' table.
	/// </summary>
	public interface ISinhVien
	{
		/// <summary>
		/// Editable key; updates locate the record by OriginalMaSinhVien.
		/// </summary>
		string MaSinhVien { get; set; }

		/// <summary>
		/// Keeps a copy of MaSinhVien so that updates know which record to change.
		/// </summary>
		string OriginalMaSinhVien { get; set; }

		string HoTen { get; set; }
		DateTime NgayCapNhat { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Grade rows for this student.
		/// </summary>
		TList<BangDiem> BangDiemCollection { get; set; }
	}
}
