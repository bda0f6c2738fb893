using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// The SQL Server data provider: one SqlXxxProvider per table on the connection string, each
	/// calling the stored procedures dbo.Xxx_* (or not, as useStoredProcedure says).
	/// </summary>
	public class SqlNetTiersProvider : NetTiersProvider
	{
		/// <summary>The ADO.NET provider the SqlXxxProviders are built for.</summary>
		public const string ProviderInvariantName = "System.Data.SqlClient";

		private readonly string connectionString;
		private readonly SqlBangDiemProvider bangDiemProvider;
		private readonly SqlCanBoProvider canBoProvider;
		private readonly SqlCauHinhMailProvider cauHinhMailProvider;
		private readonly SqlChiTietHoatDongSuaChuaProvider chiTietHoatDongSuaChuaProvider;
		private readonly SqlGiaiDapProvider giaiDapProvider;
		private readonly SqlHoatDongSuaChuaProvider hoatDongSuaChuaProvider;
		private readonly SqlKieuSapXepProvider kieuSapXepProvider;
		private readonly SqlLienHeProvider lienHeProvider;
		private readonly SqlLoaiTinhTrangProvider loaiTinhTrangProvider;
		private readonly SqlLopHocPhanProvider lopHocPhanProvider;
		private readonly SqlNguoiDungProvider nguoiDungProvider;
		private readonly SqlPhanMemProvider phanMemProvider;
		private readonly SqlPhongHocProvider phongHocProvider;
		private readonly SqlPhongHocPhanMemProvider phongHocPhanMemProvider;
		private readonly SqlQuyenCanBoProvider quyenCanBoProvider;
		private readonly SqlSinhVienProvider sinhVienProvider;
		private readonly SqlThietBiProvider thietBiProvider;
		private readonly SqlThoiKhoaBieuProvider thoiKhoaBieuProvider;

		/// <summary>
		/// Creates the providers on the connection string.
		/// </summary>
		public SqlNetTiersProvider(string connectionString, bool useStoredProcedure)
		{
			this.connectionString = connectionString;
			bangDiemProvider = new SqlBangDiemProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			canBoProvider = new SqlCanBoProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			cauHinhMailProvider = new SqlCauHinhMailProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			chiTietHoatDongSuaChuaProvider = new SqlChiTietHoatDongSuaChuaProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			giaiDapProvider = new SqlGiaiDapProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			hoatDongSuaChuaProvider = new SqlHoatDongSuaChuaProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			kieuSapXepProvider = new SqlKieuSapXepProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			lienHeProvider = new SqlLienHeProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			loaiTinhTrangProvider = new SqlLoaiTinhTrangProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			lopHocPhanProvider = new SqlLopHocPhanProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			nguoiDungProvider = new SqlNguoiDungProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			phanMemProvider = new SqlPhanMemProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			phongHocProvider = new SqlPhongHocProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			phongHocPhanMemProvider = new SqlPhongHocPhanMemProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			quyenCanBoProvider = new SqlQuyenCanBoProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			sinhVienProvider = new SqlSinhVienProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			thietBiProvider = new SqlThietBiProvider(connectionString, useStoredProcedure, ProviderInvariantName);
			thoiKhoaBieuProvider = new SqlThoiKhoaBieuProvider(connectionString, useStoredProcedure, ProviderInvariantName);
		}

		/// <summary>
		/// A transaction manager on the database (call BeginTransaction on it).
		/// </summary>
		public override TransactionManager CreateTransaction()
		{
			return new TransactionManager(new SqlDatabase(connectionString));
		}

		/// <summary>
		/// Runs the stored procedure with the values given by position (its parameters are asked of
		/// the server first); one table per result set.
		/// </summary>
		public override DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			return new SqlDatabase(connectionString).ExecuteDataSet(storedProcedureName, parameterValues);
		}

		/// <summary>The BangDiem provider.</summary>
		public override BangDiemProviderBase BangDiemProvider
		{
			get { return bangDiemProvider; }
		}

		/// <summary>The CanBo provider.</summary>
		public override CanBoProviderBase CanBoProvider
		{
			get { return canBoProvider; }
		}

		/// <summary>The CauHinhMail provider.</summary>
		public override CauHinhMailProviderBase CauHinhMailProvider
		{
			get { return cauHinhMailProvider; }
		}

		/// <summary>The ChiTietHoatDongSuaChua provider.</summary>
		public override ChiTietHoatDongSuaChuaProviderBase ChiTietHoatDongSuaChuaProvider
		{
			get { return chiTietHoatDongSuaChuaProvider; }
		}

		/// <summary>The GiaiDap provider.</summary>
		public override GiaiDapProviderBase GiaiDapProvider
		{
			get { return giaiDapProvider; }
		}

		/// <summary>The HoatDongSuaChua provider.</summary>
		public override HoatDongSuaChuaProviderBase HoatDongSuaChuaProvider
		{
			get { return hoatDongSuaChuaProvider; }
		}

		/// <summary>The KieuSapXep provider.</summary>
		public override KieuSapXepProviderBase KieuSapXepProvider
		{
			get { return kieuSapXepProvider; }
		}

		/// <summary>The LienHe provider.</summary>
		public override LienHeProviderBase LienHeProvider
		{
			get { return lienHeProvider; }
		}

		/// <summary>The LoaiTinhTrang provider.</summary>
		public override LoaiTinhTrangProviderBase LoaiTinhTrangProvider
		{
			get { return loaiTinhTrangProvider; }
		}

		/// <summary>The LopHocPhan provider.</summary>
		public override LopHocPhanProviderBase LopHocPhanProvider
		{
			get { return lopHocPhanProvider; }
		}

		/// <summary>The NguoiDung provider.</summary>
		public override NguoiDungProviderBase NguoiDungProvider
		{
			get { return nguoiDungProvider; }
		}

		/// <summary>The PhanMem provider.</summary>
		public override PhanMemProviderBase PhanMemProvider
		{
			get { return phanMemProvider; }
		}

		/// <summary>The PhongHoc provider.</summary>
		public override PhongHocProviderBase PhongHocProvider
		{
			get { return phongHocProvider; }
		}

		/// <summary>The PhongHocPhanMem provider.</summary>
		public override PhongHocPhanMemProviderBase PhongHocPhanMemProvider
		{
			get { return phongHocPhanMemProvider; }
		}

		/// <summary>The QuyenCanBo provider.</summary>
		public override QuyenCanBoProviderBase QuyenCanBoProvider
		{
			get { return quyenCanBoProvider; }
		}

		/// <summary>The SinhVien provider.</summary>
		public override SinhVienProviderBase SinhVienProvider
		{
			get { return sinhVienProvider; }
		}

		/// <summary>The ThietBi provider.</summary>
		public override ThietBiProviderBase ThietBiProvider
		{
			get { return thietBiProvider; }
		}

		/// <summary>The ThoiKhoaBieu provider.</summary>
		public override ThoiKhoaBieuProviderBase ThoiKhoaBieuProvider
		{
			get { return thoiKhoaBieuProvider; }
		}
	}
}
