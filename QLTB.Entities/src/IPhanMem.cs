namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'PHAN_MEM' table.
	/// </summary>
	public interface IPhanMem
	{
		int MaPhanMem { get; set; }
		string TenPhanMem { get; set; }
		/// <summary>
		/// DungLuong is a string, not a number.
		/// </summary>
		string DungLuong { get; set; }
		string DuongDan { get; set; }
		string GhiChu { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Link rows placing this software in rooms.
		/// </summary>
		TList<PhongHocPhanMem> PhongHocPhanMemCollection { get; set; }
	}
}
