using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the LoaiTinhTrang columns.
	/// </summary>
	[Serializable]
	public enum LoaiTinhTrangColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("MaLoaiTinhTrang", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaLoaiTinhTrang")]
		MaLoaiTinhTrang = 1,
		/// <summary>
		/// The name is nullable, up to 100 characters.
		/// </summary>
		[ColumnEnum("TenLoaiTinhTrang", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("TenLoaiTinhTrang")]
		TenLoaiTinhTrang = 2
	}

	public delegate void LoaiTinhTrangEventHandler(object sender, LoaiTinhTrangEventArgs e);
}
