namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'QUYEN_CAN_BO' table.
	/// </summary>
	public interface IQuyenCanBo
	{
		int MaQuyen { get; set; }
		string TenQuyen { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Staff members holding this role.
		/// </summary>
		TList<CanBo> CanBoCollection { get; set; }
	}
}
