namespace QLTB.Web.Data
{
	/// <summary>The select methods of a <see cref="BangDiemDataSource"/>.</summary>
	public enum BangDiemSelectMethod { Get, GetAll, GetPaged, Find, GetById, GetByMaLopHp, GetByMaSinhVien }

	/// <summary>The select methods of a <see cref="CauHinhMailDataSource"/>.</summary>
	public enum CauHinhMailSelectMethod { Get, GetAll, GetPaged, Find, GetById, GetByTenMail }

	/// <summary>The select methods of a <see cref="ChiTietHoatDongSuaChuaDataSource"/>.</summary>
	public enum ChiTietHoatDongSuaChuaSelectMethod { Get, GetAll, GetPaged, Find }

	/// <summary>The select methods of a <see cref="GiaiDapDataSource"/>.</summary>
	public enum GiaiDapSelectMethod { Get, GetAll, GetPaged, Find, GetByMaLienHe, GetByMaCanBo }

	/// <summary>The select methods of a <see cref="HoatDongSuaChuaDataSource"/>.</summary>
	public enum HoatDongSuaChuaSelectMethod { Get, GetAll, GetPaged, Find, GetByMaHoatDongSuaChua, GetByMaCanBo, GetByMaLoaiTinhTrang, GetByMaThietBi }

	/// <summary>The select methods of a <see cref="KieuSapXepDataSource"/>.</summary>
	public enum KieuSapXepSelectMethod { Get, GetAll, GetPaged, Find, GetByMaKieu }

	/// <summary>The select methods of a <see cref="LienHeDataSource"/>.</summary>
	public enum LienHeSelectMethod { Get, GetAll, GetPaged, Find, GetByMaLienHe, GetByMaCanBo }

	/// <summary>The select methods of a <see cref="NguoiDungDataSource"/>.</summary>
	public enum NguoiDungSelectMethod { Get, GetAll, GetPaged, Find, GetById, GetByTenTruyCap }

	/// <summary>The select methods of a <see cref="PhanMemDataSource"/>.</summary>
	public enum PhanMemSelectMethod { Get, GetAll, GetPaged, Find, GetByMaPhanMem }

	/// <summary>The select methods of a PhongHocPhanMem data source: the library has none, so none is named.</summary>
	public enum PhongHocPhanMemSelectMethod { }

	/// <summary>The select methods of a <see cref="QuyenCanBoDataSource"/>.</summary>
	public enum QuyenCanBoSelectMethod { Get, GetAll, GetPaged, Find, GetByMaQuyen }

	/// <summary>The select methods of a <see cref="SinhVienDataSource"/>.</summary>
	public enum SinhVienSelectMethod { Get, GetAll, GetPaged, Find, GetByMaSinhVien }

	/// <summary>The select methods of a <see cref="ThietBiDataSource"/>.</summary>
	public enum ThietBiSelectMethod { Get, GetAll, GetPaged, Find, GetByMaThietBi, GetByMaPhong }

	/// <summary>The select methods of a <see cref="ThoiKhoaBieuDataSource"/>.</summary>
	public enum ThoiKhoaBieuSelectMethod { Get, GetAll, GetPaged, Find, GetByMaTkb, GetByMaLopHp, GetByMaPhong }
}
