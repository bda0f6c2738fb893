using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'BANG_DIEM' table.
	/// </summary>
	public interface IBangDiem
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		int Id { get; set; }
		string MaLopHp { get; set; }
		string MaSinhVien { get; set; }
		/// <summary>
		/// Grades are held as strings, not numbers, so any arithmetic must parse them first.
		/// </summary>
		string Diem1 { get; set; }
		string Diem2 { get; set; }
		string Diem3 { get; set; }
		string Diem4 { get; set; }
		string Diem5 { get; set; }
		string DiemTkhp { get; set; }
		string DiemChu { get; set; }
		/// <summary>
		/// NgayCapNhat is required.
		/// </summary>
		DateTime NgayCapNhat { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();
	}
}
