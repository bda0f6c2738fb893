namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'PHONG_HOC_PHAN_MEM' table.
	/// </summary>
	public interface IPhongHocPhanMem
	{
		/// <summary>
		/// Surrogate key; MaPhong and MaPhanMem form the actual link.
		/// </summary>
		int MaPhpm { get; set; }
		int MaPhong { get; set; }
		int MaPhanMem { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();
	}
}
