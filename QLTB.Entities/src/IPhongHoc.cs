namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'PHONG_HOC' table.
	/// </summary>
	public interface IPhongHoc
	{
		int MaPhong { get; set; }
		string TenPhong { get; set; }
		int MaKieu { get; set; }
		/// <summary>
		/// MaCanBo is required.
		/// </summary>
		string MaCanBo { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Software, devices and timetable entries that belong to this room.
		/// </summary>
		TList<PhongHocPhanMem> PhongHocPhanMemCollection { get; set; }
		TList<ThietBi> ThietBiCollection { get; set; }
		TList<ThoiKhoaBieu> ThoiKhoaBieuCollection { get; set; }
	}
}
