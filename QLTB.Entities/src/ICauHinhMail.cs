namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'CAU_HINH_MAIL' table.
	/// </summary>
	public interface ICauHinhMail
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		int Id { get; set; }
		string TenMail { get; set; }
		/// <summary>
		/// The password is held here as a plain string property.
		/// </summary>
		string MatKhau { get; set; }
		bool TrangThai { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();
	}
}
