using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the PhanMem columns.
	/// </summary>
	[Serializable]
	public enum PhanMemColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("MaPhanMem", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaPhanMem")]
		MaPhanMem = 1,
		[ColumnEnum("TenPhanMem", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("TenPhanMem")]
		TenPhanMem = 2,
		/// <summary>
		/// DungLuong is stored as text, up to 100 characters, not as a number.
		/// </summary>
		[ColumnEnum("DungLuong", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("DungLuong")]
		DungLuong = 3,
		[ColumnEnum("DuongDan", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("DuongDan")]
		DuongDan = 4,
		/// <summary>
		/// The note is nullable, up to 200 characters.
		/// </summary>
		[ColumnEnum("GhiChu", typeof(string), DbType.String, false, false, true, 200)]
		[EnumTextValue("GhiChu")]
		GhiChu = 5
	}

	public delegate void PhanMemEventHandler(object sender, PhanMemEventArgs e);
}
