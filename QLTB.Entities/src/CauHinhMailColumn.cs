/*
 * Lists the CauHinhMail table's columns, each member describing its column through ColumnEnum, and
 * declares the handler type for CauHinhMail events.
 */
using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the CauHinhMail columns.
	/// </summary>
	[Serializable]
	public enum CauHinhMailColumn : int
	{
		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("Id")]
		Id = 1,
		/// <summary>
		/// Non-Unicode text of at most 100 characters that may not be NULL.
		/// </summary>
		[ColumnEnum("TenMail", typeof(string), DbType.AnsiString, false, false, false, 100)]
		[EnumTextValue("TenMail")]
		TenMail = 2,
		[ColumnEnum("MatKhau", typeof(string), DbType.AnsiString, false, false, false, 100)]
		[EnumTextValue("MatKhau")]
		MatKhau = 3,
		/// <summary>
		/// The six-argument ColumnEnum constructor is used here, so Length is -1.
		/// </summary>
		[ColumnEnum("TrangThai", typeof(bool), DbType.Boolean, false, false, false)]
		[EnumTextValue("TrangThai")]
		TrangThai = 4
	}

	public delegate void CauHinhMailEventHandler(object sender, CauHinhMailEventArgs e);
}
