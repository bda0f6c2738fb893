using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the HoatDongSuaChua columns.
	/// </summary>
	[Serializable]
	public enum HoatDongSuaChuaColumn : int
	{
		/// <summary>
		/// Key and identity column; the database assigns the value, so new rows leave it unset
		/// until saved.
		/// </summary>
		[ColumnEnum("MaHoatDongSuaChua", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaHoatDongSuaChua")]
		MaHoatDongSuaChua = 1,
		[ColumnEnum("MaThietBi", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("MaThietBi")]
		MaThietBi = 2,
		[ColumnEnum("MaLoaiTinhTrang", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("MaLoaiTinhTrang")]
		MaLoaiTinhTrang = 3,
		/// <summary>
		/// TrangThai is a non-nullable boolean, so every repair activity must carry an explicit
		/// state.
		/// </summary>
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		[EnumTextValue("TrangThai")]
		TrangThai = 4,
		[ColumnEnum("NgayCapNhat", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("NgayCapNhat")]
		NgayCapNhat = 5,
		[ColumnEnum("GhiChu", typeof(string), DbType.String, false, false, true, 200)]
		[EnumTextValue("GhiChu")]
		GhiChu = 6,
		/// <summary>
		/// Unlike GhiChu, MaCanBo is not nullable here, so every repair activity must name a staff
		/// member of at most 12 ANSI characters.
		/// </summary>
		[ColumnEnum("MaCanBo", typeof(string), DbType.AnsiString, false, false, false, 12)]
		[EnumTextValue("MaCanBo")]
		MaCanBo = 7
	}

	public delegate void HoatDongSuaChuaEventHandler(object sender, HoatDongSuaChuaEventArgs e);

	/// <summary>
	/// An entity of the HoatDongSuaChua table; its members come from <see cref="HoatDongSuaChuaBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class HoatDongSuaChua : HoatDongSuaChuaBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HoatDongSuaChua"/> class.
		/// </summary>
		public HoatDongSuaChua() : base()
		{
		}
	}
}
