using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the LienHe columns.
	/// </summary>
	[Serializable]
	public enum LienHeColumn : int
	{
		/// <summary>
		/// Identity key; GiaiDap reuses this value as its own key.
		/// </summary>
		[ColumnEnum("MaLienHe", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaLienHe")]
		MaLienHe = 1,
		/// <summary>
		/// Title and content are nullable, limited to 100 and 500 characters.
		/// </summary>
		[ColumnEnum("TieuDe", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("TieuDe")]
		TieuDe = 2,
		[ColumnEnum("NoiDung", typeof(string), DbType.String, false, false, true, 500)]
		[EnumTextValue("NoiDung")]
		NoiDung = 3,
		/// <summary>
		/// The sender's staff code is required, up to 12 ANSI characters, matching the other
		/// staff-code columns.
		/// </summary>
		[ColumnEnum("MaCanBo", typeof(string), DbType.AnsiString, false, false, false, 12)]
		[EnumTextValue("MaCanBo")]
		MaCanBo = 4,
		[ColumnEnum("NgayCapNhat", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("NgayCapNhat")]
		NgayCapNhat = 5,
		/// <summary>
		/// TrangThai is required, so each request always carries an explicit boolean state.
		/// </summary>
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		[EnumTextValue("TrangThai")]
		TrangThai = 6
	}

	public delegate void LienHeEventHandler(object sender, LienHeEventArgs e);
}
