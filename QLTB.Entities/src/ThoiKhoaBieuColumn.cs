using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the ThoiKhoaBieu columns.
	/// </summary>
	[Serializable]
	public enum ThoiKhoaBieuColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("MaTKB", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaTKB")]
		MaTkb = 1,
		/// <summary>
		/// Links to the course class by its 12-character string key.
		/// </summary>
		[ColumnEnum("MaLopHP", typeof(string), DbType.AnsiString, false, false, false, 12)]
		[EnumTextValue("MaLopHP")]
		MaLopHp = 2,
		[ColumnEnum("ThoiGianBatDau", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("ThoiGianBatDau")]
		ThoiGianBatDau = 3,
		/// <summary>
		/// TuTiet and DenTiet are nullable; nothing here requires TuTiet to be no greater than
		/// DenTiet.
		/// </summary>
		[ColumnEnum("TuTiet", typeof(int), DbType.Int32, false, false, true)]
		[EnumTextValue("TuTiet")]
		TuTiet = 4,
		[ColumnEnum("DenTiet", typeof(int), DbType.Int32, false, false, true)]
		[EnumTextValue("DenTiet")]
		DenTiet = 5,
		/// <summary>
		/// The room is required.
		/// </summary>
		[ColumnEnum("MaPhong", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("MaPhong")]
		MaPhong = 6
	}

	public delegate void ThoiKhoaBieuEventHandler(object sender, ThoiKhoaBieuEventArgs e);
}
