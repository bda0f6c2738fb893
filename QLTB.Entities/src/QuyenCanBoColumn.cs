using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the QuyenCanBo columns.
	/// </summary>
	[Serializable]
	public enum QuyenCanBoColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("MaQuyen", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaQuyen")]
		MaQuyen = 1,
		/// <summary>
		/// The name is nullable, up to 100 characters.
		/// </summary>
		[ColumnEnum("TenQuyen", typeof(string), DbType.String, false, false, true, 100)]
		[EnumTextValue("TenQuyen")]
		TenQuyen = 2
	}

	public delegate void QuyenCanBoEventHandler(object sender, QuyenCanBoEventArgs e);
}
