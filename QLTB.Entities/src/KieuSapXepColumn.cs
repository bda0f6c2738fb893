using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the KieuSapXep columns.
	/// </summary>
	[Serializable]
	public enum KieuSapXepColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("MaKieu", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaKieu")]
		MaKieu = 1,
		/// <summary>
		/// TenKieu is required and limited to 50 characters.
		/// </summary>
		[ColumnEnum("TenKieu", typeof(string), DbType.String, false, false, false, 50)]
		[EnumTextValue("TenKieu")]
		TenKieu = 2,
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		[EnumTextValue("TrangThai")]
		TrangThai = 3
	}

	/// <summary>
	/// Handler signature for events that carry a KieuSapXep.
	/// </summary>
	public delegate void KieuSapXepEventHandler(object sender, KieuSapXepEventArgs e);
}
