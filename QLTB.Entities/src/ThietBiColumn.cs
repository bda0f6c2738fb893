using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the ThietBi columns.
	/// </summary>
	[Serializable]
	public enum ThietBiColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("MaThietBi", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaThietBi")]
		MaThietBi = 1,
		[ColumnEnum("TenThietBi", typeof(string), DbType.String, false, false, true, 50)]
		[EnumTextValue("TenThietBi")]
		TenThietBi = 2,
		[ColumnEnum("MaPhong", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("MaPhong")]
		MaPhong = 3,
		/// <summary>
		/// ViTri is a required integer position within the room given by MaPhong.
		/// </summary>
		[ColumnEnum("ViTri", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("ViTri")]
		ViTri = 4,
		/// <summary>
		/// NgaySuDung and TrangThai are required, so each must be set before saving.
		/// </summary>
		[ColumnEnum("NgaySuDung", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("NgaySuDung")]
		NgaySuDung = 5,
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		[EnumTextValue("TrangThai")]
		TrangThai = 6
	}

	public delegate void ThietBiEventHandler(object sender, ThietBiEventArgs e);
}
