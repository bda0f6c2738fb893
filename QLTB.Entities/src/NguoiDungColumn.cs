using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the NguoiDung columns.
	/// </summary>
	[Serializable]
	public enum NguoiDungColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("Id")]
		Id = 1,
		[ColumnEnum("HoTen", typeof(string), DbType.String, false, false, false, 100)]
		[EnumTextValue("HoTen")]
		HoTen = 2,
		/// <summary>
		/// TenTruyCap, MatKhau and MaTruyCap are required ANSI strings; MatKhau and MaTruyCap allow
		/// 100 characters.
		/// </summary>
		[ColumnEnum("TenTruyCap", typeof(string), DbType.AnsiString, false, false, false, 50)]
		[EnumTextValue("TenTruyCap")]
		TenTruyCap = 3,
		[ColumnEnum("MatKhau", typeof(string), DbType.AnsiString, false, false, false, 100)]
		[EnumTextValue("MatKhau")]
		MatKhau = 4,
		[ColumnEnum("MaTruyCap", typeof(string), DbType.AnsiString, false, false, false, 100)]
		[EnumTextValue("MaTruyCap")]
		MaTruyCap = 5,
		/// <summary>
		/// NgayCapNhat is required, so it must be set before saving.
		/// </summary>
		[ColumnEnum("NgayCapNhat", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("NgayCapNhat")]
		NgayCapNhat = 6
	}

	public delegate void NguoiDungEventHandler(object sender, NguoiDungEventArgs e);
}
