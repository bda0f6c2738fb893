namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'LOP_HOC_PHAN' table.
	/// </summary>
	public interface ILopHocPhan
	{
		/// <summary>
		/// Editable key; updates locate the record by OriginalMaLopHp.
		/// </summary>
		string MaLopHp { get; set; }

		/// <summary>
		/// Keeps a copy of MaLopHp so that updates know which record to change.
		/// </summary>
		string OriginalMaLopHp { get; set; }

		string TenLopHp { get; set; }
		string MaCanBo { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Grade rows and timetable entries that belong to this class.
		/// </summary>
		TList<BangDiem> BangDiemCollection { get; set; }
		TList<ThoiKhoaBieu> ThoiKhoaBieuCollection { get; set; }
	}
}
