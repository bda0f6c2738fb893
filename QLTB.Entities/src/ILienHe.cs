using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'LIEN_HE' table.
	/// </summary>
	public interface ILienHe
	{
		int MaLienHe { get; set; }
		string TieuDe { get; set; }
		string NoiDung { get; set; }
		string MaCanBo { get; set; }
		DateTime NgayCapNhat { get; set; }
		bool TrangThai { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// A single reply, because GiaiDap reuses MaLienHe as its key.
		/// </summary>
		GiaiDap GiaiDap { get; set; }
	}
}
