namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'LOAI_TINH_TRANG' table.
	/// </summary>
	public interface ILoaiTinhTrang
	{
		int MaLoaiTinhTrang { get; set; }
		string TenLoaiTinhTrang { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Repair activities that use this status type.
		/// </summary>
		TList<HoatDongSuaChua> HoatDongSuaChuaCollection { get; set; }
	}
}
