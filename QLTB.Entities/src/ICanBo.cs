using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The data structure representation of the 'CAN_BO' table.
	/// </summary>
	public interface ICanBo
	{
		/// <summary>
		/// Editable key; updates locate the record by OriginalMaCanBo, not by MaCanBo.
		/// </summary>
		string MaCanBo { get; set; }

		/// <summary>
		/// Keeps a copy of MaCanBo so that updates know which record to change.
		/// </summary>
		string OriginalMaCanBo { get; set; }

		string TenTruyCap { get; set; }
		string MatKhau { get; set; }
		string HoTen { get; set; }
		DateTime NgayTao { get; set; }
		/// <summary>
		/// MaQuyen links to QuyenCanBo.
		/// </summary>
		int MaQuyen { get; set; }

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		object Clone();

		/// <summary>
		/// Child collections reached through MaCanBo: rooms, repairs, repair details, replies and
		/// contact requests.
		/// </summary>
		TList<PhongHoc> PhongHocCollection { get; set; }
		TList<HoatDongSuaChua> HoatDongSuaChuaCollection { get; set; }
		TList<ChiTietHoatDongSuaChua> ChiTietHoatDongSuaChuaCollection { get; set; }
		TList<GiaiDap> GiaiDapCollection { get; set; }
		TList<LienHe> LienHeCollection { get; set; }
	}
}
