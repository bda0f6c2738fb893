using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the GiaiDap columns.
	/// </summary>
	[Serializable]
	public enum GiaiDapColumn : int
	{
		/// <summary>
		/// MaLienHe is both key and identity here; a reply has no separate key, so each contact
		/// request can hold at most one reply row.
		/// </summary>
		[ColumnEnum("MaLienHe", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("MaLienHe")]
		MaLienHe = 1,
		[ColumnEnum("NoiDung", typeof(string), DbType.String, false, false, true, 500)]
		[EnumTextValue("NoiDung")]
		NoiDung = 2,
		[ColumnEnum("MaCanBo", typeof(string), DbType.AnsiString, false, false, true, 12)]
		[EnumTextValue("MaCanBo")]
		MaCanBo = 3,
		[ColumnEnum("NgayCapNhat", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("NgayCapNhat")]
		NgayCapNhat = 4
	}

	/// <summary>
	/// Handler signature for events that carry a GiaiDap in their arguments.
	/// </summary>
	public delegate void GiaiDapEventHandler(object sender, GiaiDapEventArgs e);
}
