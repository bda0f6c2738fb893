using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the ChiTietHoatDongSuaChua columns.
	/// </summary>
	[Serializable]
	public enum ChiTietHoatDongSuaChuaColumn : int
	{
		/// <summary>
		/// The key is the repair report's own key: a report has at most one detail row.
		/// </summary>
		[ColumnEnum("MaHoatDongSuaChua", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaHoatDongSuaChua")]
		MaHoatDongSuaChua = 1,
		[ColumnEnum("MaCanBoQuanLy", typeof(string), DbType.AnsiString, false, false, true, 12)]
		[EnumTextValue("MaCanBoQuanLy")]
		MaCanBoQuanLy = 2,
		[ColumnEnum("NgaySuaChua", typeof(DateTime), DbType.DateTime, false, false, true)]
		[EnumTextValue("NgaySuaChua")]
		NgaySuaChua = 3,
		[ColumnEnum("HuongGiaiQuyet", typeof(string), DbType.String, false, false, true, 200)]
		[EnumTextValue("HuongGiaiQuyet")]
		HuongGiaiQuyet = 4
	}

	public delegate void ChiTietHoatDongSuaChuaEventHandler(object sender, ChiTietHoatDongSuaChuaEventArgs e);
}
