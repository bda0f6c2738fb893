namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'KIEU_SAP_XEP' table.
	/// </summary>
	public interface IKieuSapXep
	{
		int MaKieu { get; set; }
		string TenKieu { get; set; }
		bool TrangThai { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Rooms that use this layout type, linked by MaKieu.
		/// </summary>
		TList<PhongHoc> PhongHocCollection { get; set; }
	}
}
