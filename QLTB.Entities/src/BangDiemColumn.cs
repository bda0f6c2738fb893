/*
 * Names the BangDiem table's columns as numbered enum members. Each member's ColumnEnum attribute
 * gives the column name, the CLR and database types, the key, identity and nullable flags, and a
 * maximum length for strings. EntityHelper.GetAttribute reads these attributes back from a member.
 */
using System;
using System.Data;

namespace QLTB.Entities
{ 
	/// <summary>
	/// Enumerate the BangDiem columns.
	/// </summary>
	[Serializable]
	public enum BangDiemColumn : int
	{
		/// <summary>
		/// The database assigns Id as an identity, and Id is the only primary key column. No length
		/// is given, so the attribute's Length is -1.
		/// </summary>
		[ColumnEnum("Id", typeof(int), DbType.Int32, true, true, false)]
		[EnumTextValue("Id")]
		Id = 1,
		/// <summary>
		/// Required ANSI text of at most 12 characters.
		/// </summary>
		[ColumnEnum("MaLopHP", typeof(string), DbType.AnsiString, false, false, false, 12)]
		[EnumTextValue("MaLopHP")]
		MaLopHp = 2,
		/// <summary>
		/// Required ANSI text of at most 15 characters.
		/// </summary>
		[ColumnEnum("MaSinhVien", typeof(string), DbType.AnsiString, false, false, false, 15)]
		[EnumTextValue("MaSinhVien")]
		MaSinhVien = 3,
		/// <summary>
		/// The grades are kept as the text read from the imported sheet, and may be empty.
		/// </summary>
		[ColumnEnum("Diem1", typeof(string), DbType.AnsiString, false, false, true, 10)]
		[EnumTextValue("Diem1")]
		Diem1 = 4,
		[ColumnEnum("Diem2", typeof(string), DbType.AnsiString, false, false, true, 10)]
		[EnumTextValue("Diem2")]
		Diem2 = 5,
		[ColumnEnum("Diem3", typeof(string), DbType.AnsiString, false, false, true, 10)]
		[EnumTextValue("Diem3")]
		Diem3 = 6,
		[ColumnEnum("Diem4", typeof(string), DbType.AnsiString, false, false, true, 10)]
		[EnumTextValue("Diem4")]
		Diem4 = 7,
		[ColumnEnum("Diem5", typeof(string), DbType.AnsiString, false, false, true, 10)]
		[EnumTextValue("Diem5")]
		Diem5 = 8,
		[ColumnEnum("DiemTKHP", typeof(string), DbType.AnsiString, false, false, true, 10)]
		[EnumTextValue("DiemTKHP")]
		DiemTkhp = 9,
		[ColumnEnum("DiemChu", typeof(string), DbType.AnsiString, false, false, true, 10)]
		[EnumTextValue("DiemChu")]
		DiemChu = 10,
		/// <summary>
		/// Required, unlike the grade columns above; no length is given, so Length is -1.
		/// </summary>
		[ColumnEnum("NgayCapNhat", typeof(DateTime), DbType.DateTime, false, false, false)]
		[EnumTextValue("NgayCapNhat")]
		NgayCapNhat = 11
	}
}
