using System;

using QLTB.Entities;

namespace QLTB.Data.Bases
{
	/// <summary>
	/// A relation of an entity named by a XxxChildEntityTypes value.
	/// </summary>
	public interface IChildEntityProperty
	{
		/// <summary>The XxxChildEntityTypes value naming the relation.</summary>
		Enum ChildEntityType { get; }
	}

	/// <summary>
	/// The relations a <see cref="BangDiem"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum BangDiemChildEntityTypes
	{
		/// <summary>The related LopHocPhan.</summary>
		[ChildEntityType(typeof(LopHocPhan))]
		LopHocPhan,
		/// <summary>The related SinhVien.</summary>
		[ChildEntityType(typeof(SinhVien))]
		SinhVien
	}

	/// <summary>
	/// The relations a <see cref="GiaiDap"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum GiaiDapChildEntityTypes
	{
		/// <summary>The related CanBo.</summary>
		[ChildEntityType(typeof(CanBo))]
		CanBo,
		/// <summary>The related LienHe.</summary>
		[ChildEntityType(typeof(LienHe))]
		LienHe
	}

	/// <summary>
	/// The relations a <see cref="HoatDongSuaChua"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum HoatDongSuaChuaChildEntityTypes
	{
		/// <summary>The related CanBo.</summary>
		[ChildEntityType(typeof(CanBo))]
		CanBo,
		/// <summary>The related LoaiTinhTrang.</summary>
		[ChildEntityType(typeof(LoaiTinhTrang))]
		LoaiTinhTrang,
		/// <summary>The related ThietBi.</summary>
		[ChildEntityType(typeof(ThietBi))]
		ThietBi,
		/// <summary>The related ChiTietHoatDongSuaChua.</summary>
		[ChildEntityType(typeof(ChiTietHoatDongSuaChua))]
		ChiTietHoatDongSuaChua
	}

	/// <summary>
	/// The relations a <see cref="KieuSapXep"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum KieuSapXepChildEntityTypes
	{
		/// <summary>The PhongHoc list.</summary>
		[ChildEntityType(typeof(TList<PhongHoc>))]
		PhongHocCollection
	}

	/// <summary>
	/// The relations a <see cref="LienHe"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum LienHeChildEntityTypes
	{
		/// <summary>The related CanBo.</summary>
		[ChildEntityType(typeof(CanBo))]
		CanBo,
		/// <summary>The related GiaiDap.</summary>
		[ChildEntityType(typeof(GiaiDap))]
		GiaiDap
	}

	/// <summary>
	/// The relations a <see cref="NguoiDung"/> deep load can take: it has none.
	/// </summary>
	public enum NguoiDungChildEntityTypes
	{
	}

	/// <summary>
	/// The relations a <see cref="PhanMem"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum PhanMemChildEntityTypes
	{
		/// <summary>The PhongHocPhanMem list.</summary>
		[ChildEntityType(typeof(TList<PhongHocPhanMem>))]
		PhongHocPhanMemCollection
	}

	/// <summary>
	/// The relations a <see cref="PhongHoc"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum PhongHocChildEntityTypes
	{
		/// <summary>The related CanBo.</summary>
		[ChildEntityType(typeof(CanBo))]
		CanBo,
		/// <summary>The related KieuSapXep.</summary>
		[ChildEntityType(typeof(KieuSapXep))]
		KieuSapXep,
		/// <summary>The PhongHocPhanMem list.</summary>
		[ChildEntityType(typeof(TList<PhongHocPhanMem>))]
		PhongHocPhanMemCollection,
		/// <summary>The ThietBi list.</summary>
		[ChildEntityType(typeof(TList<ThietBi>))]
		ThietBiCollection,
		/// <summary>The ThoiKhoaBieu list.</summary>
		[ChildEntityType(typeof(TList<ThoiKhoaBieu>))]
		ThoiKhoaBieuCollection
	}

	/// <summary>
	/// The relations a <see cref="QuyenCanBo"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum QuyenCanBoChildEntityTypes
	{
		/// <summary>The CanBo list.</summary>
		[ChildEntityType(typeof(TList<CanBo>))]
		CanBoCollection
	}

	/// <summary>
	/// The relations a <see cref="SinhVien"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum SinhVienChildEntityTypes
	{
		/// <summary>The BangDiem list.</summary>
		[ChildEntityType(typeof(TList<BangDiem>))]
		BangDiemCollection
	}

	/// <summary>
	/// The relations a <see cref="ThietBi"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum ThietBiChildEntityTypes
	{
		/// <summary>The related PhongHoc.</summary>
		[ChildEntityType(typeof(PhongHoc))]
		PhongHoc,
		/// <summary>The HoatDongSuaChua list.</summary>
		[ChildEntityType(typeof(TList<HoatDongSuaChua>))]
		HoatDongSuaChuaCollection
	}

	/// <summary>
	/// The relations a <see cref="ThoiKhoaBieu"/> deep load can take; each names its type (pass it in childTypes).
	/// </summary>
	public enum ThoiKhoaBieuChildEntityTypes
	{
		/// <summary>The related LopHocPhan.</summary>
		[ChildEntityType(typeof(LopHocPhan))]
		LopHocPhan,
		/// <summary>The related PhongHoc.</summary>
		[ChildEntityType(typeof(PhongHoc))]
		PhongHoc
	}
}
