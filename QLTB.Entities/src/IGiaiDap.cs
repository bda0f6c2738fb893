using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'GIAI_DAP' table.
	/// </summary>
	public interface IGiaiDap
	{
		/// <summary>
		/// Shares its key with LienHe, so there is one reply per request.
		/// </summary>
		int MaLienHe { get; set; }
		string NoiDung { get; set; }
		string MaCanBo { get; set; }
		DateTime NgayCapNhat { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();
	}
}
