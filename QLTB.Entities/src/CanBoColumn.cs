using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the CanBo columns.
	/// </summary>
	[Serializable]
	public enum CanBoColumn : int
	{
		/// <summary>
		/// The staff code is the key and is given by the user, not by the database.
		/// </summary>
		[ColumnEnum("MaCanBo", typeof(string), DbType.AnsiString, true, false, false, 12)]
		[EnumTextValue("MaCanBo")]
		MaCanBo = 1,
		[ColumnEnum("TenTruyCap", typeof(string), DbType.AnsiString, false, false, false, 100)]
		[EnumTextValue("TenTruyCap")]
		TenTruyCap = 2,
		[ColumnEnum("MatKhau", typeof(string), DbType.AnsiString, false, false, false, 100)]
		[EnumTextValue("MatKhau")]
		MatKhau = 3,
		[ColumnEnum("HoTen", typeof(string), DbType.String, false, false, true, 200)]
		[EnumTextValue("HoTen")]
		HoTen = 4,
		[ColumnEnum("NgayTao", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("NgayTao")]
		NgayTao = 5,
		[ColumnEnum("MaQuyen", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("MaQuyen")]
		MaQuyen = 6
	}

	public delegate void CanBoEventHandler(object sender, CanBoEventArgs e);
}
