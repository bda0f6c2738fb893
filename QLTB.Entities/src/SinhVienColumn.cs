using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the SinhVien columns.
	/// </summary>
	[Serializable]
	public enum SinhVienColumn : int
	{
		/// <summary>
		/// A caller-supplied string key, up to 15 ANSI characters, not an identity.
		/// </summary>
		[ColumnEnum("MaSinhVien", typeof(string), DbType.AnsiString, true, false, false, 15)]
		[EnumTextValue("MaSinhVien")]
		MaSinhVien = 1,
		[ColumnEnum("HoTen", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("HoTen")]
		HoTen = 2,
		/// <summary>
		/// NgayCapNhat is required.
		/// </summary>
		[ColumnEnum("NgayCapNhat", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("NgayCapNhat")]
		NgayCapNhat = 3
	}

	public delegate void SinhVienEventHandler(object sender, SinhVienEventArgs e);
}
