using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the PhongHocPhanMem columns.
	/// </summary>
	[Serializable]
	public enum PhongHocPhanMemColumn : int
	{
		/// <summary>
		/// Surrogate identity key; nothing here stops the same room and software pair appearing
		/// twice.
		/// </summary>
		[ColumnEnum("MaPHPM", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaPHPM")]
		MaPhpm = 1,
		/// <summary>
		/// Both links are required integers.
		/// </summary>
		[ColumnEnum("MaPhong", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("MaPhong")]
		MaPhong = 2,
		[ColumnEnum("MaPhanMem", typeof(int), DbType.Int32, false, false, false)]
		[EnumTextValue("MaPhanMem")]
		MaPhanMem = 3
	}

	public delegate void PhongHocPhanMemEventHandler(object sender, PhongHocPhanMemEventArgs e);
}
