using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the PhongHoc columns.
	/// </summary>
	[Serializable]
	public enum PhongHocColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("MaPhong", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaPhong")]
		MaPhong = 1,
		[ColumnEnum("TenPhong", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("TenPhong")]
		TenPhong = 2,
		/// <summary>
		/// MaKieu and MaCanBo are required, so a room must have a layout type and a responsible
		/// staff member.
		/// </summary>
		[ColumnEnum("MaKieu", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("MaKieu")]
		MaKieu = 3,
		[ColumnEnum("MaCanBo", typeof(string), DbType.AnsiString, false, false, false, 12)]
		[EnumTextValue("MaCanBo")]
		MaCanBo = 4
	}

	public delegate void PhongHocEventHandler(object sender, PhongHocEventArgs e);
}
