using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the LopHocPhan columns.
	/// </summary>
	[Serializable]
	public enum LopHocPhanColumn : int
	{
		/// <summary>
		/// A string key that is not an identity, so the caller must supply it, up to 12 ANSI
		/// characters.
		/// </summary>
		[ColumnEnum("MaLopHP", typeof(string), DbType.AnsiString, true, false, false, 12)]
		[EnumTextValue("MaLopHP")]
		MaLopHp = 1,
		[ColumnEnum("TenLopHP", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("TenLopHP")]
		TenLopHp = 2,
		/// <summary>
		/// Every course class must name a staff member.
		/// </summary>
		[ColumnEnum("MaCanBo", typeof(string), DbType.AnsiString, false, false, false, 12)]
		[EnumTextValue("MaCanBo")]
		MaCanBo = 3
	}

	public delegate void LopHocPhanEventHandler(object sender, LopHocPhanEventArgs e);
}
