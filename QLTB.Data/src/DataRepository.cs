using System;
using System.Configuration;

using QLTB.Data.Bases;

namespace QLTB.Data
{
	/// <summary>
	/// The application's data provider, built once from its configuration:
	/// the connection string "netTiersConnectionString" and the appSettings "QLTB.Data.Provider"
	/// (the provider's type, e.g. "QLTB.Data.SqlClient.SqlNetTiersProvider, QLTB.Data.SqlClient"),
	/// "QLTB.Data.UseStoredProcedure" and "QLTB.Data.EnableEntityTracking" (true or false).
	/// </summary>
	public static class DataRepository
	{
		private static readonly object syncRoot = new object();
		private static NetTiersProvider provider;

		/// <summary>
		/// The configured provider.
		/// </summary>
		public static NetTiersProvider Provider
		{
			get
			{
				lock (syncRoot)
				{
					if (provider == null)
					{
						Type type = Type.GetType(ConfigurationManager.AppSettings["QLTB.Data.Provider"], true);
						ConnectionStringSettings connectionString = ConfigurationManager.ConnectionStrings["netTiersConnectionString"];
						if (connectionString == null)
							throw new ConfigurationErrorsException("The connection string netTiersConnectionString is missing.");
						NetTiersProvider created = (NetTiersProvider)Activator.CreateInstance(type, connectionString.ConnectionString,
							Convert.ToBoolean(ConfigurationManager.AppSettings["QLTB.Data.UseStoredProcedure"]));
						created.EnableEntityTracking = Convert.ToBoolean(ConfigurationManager.AppSettings["QLTB.Data.EnableEntityTracking"]);
						provider = created;
					}
					return provider;
				}
			}
		}

		/// <summary>The BangDiem provider of <see cref="Provider"/>.</summary>
		public static BangDiemProviderBase BangDiemProvider
		{
			get { return Provider.BangDiemProvider; }
		}

		/// <summary>The CanBo provider of <see cref="Provider"/>.</summary>
		public static CanBoProviderBase CanBoProvider
		{
			get { return Provider.CanBoProvider; }
		}

		/// <summary>The ChiTietHoatDongSuaChua provider of <see cref="Provider"/>.</summary>
		public static ChiTietHoatDongSuaChuaProviderBase ChiTietHoatDongSuaChuaProvider
		{
			get { return Provider.ChiTietHoatDongSuaChuaProvider; }
		}

		/// <summary>The GiaiDap provider of <see cref="Provider"/>.</summary>
		public static GiaiDapProviderBase GiaiDapProvider
		{
			get { return Provider.GiaiDapProvider; }
		}

		/// <summary>The HoatDongSuaChua provider of <see cref="Provider"/>.</summary>
		public static HoatDongSuaChuaProviderBase HoatDongSuaChuaProvider
		{
			get { return Provider.HoatDongSuaChuaProvider; }
		}

		/// <summary>The KieuSapXep provider of <see cref="Provider"/>.</summary>
		public static KieuSapXepProviderBase KieuSapXepProvider
		{
			get { return Provider.KieuSapXepProvider; }
		}

		/// <summary>The LienHe provider of <see cref="Provider"/>.</summary>
		public static LienHeProviderBase LienHeProvider
		{
			get { return Provider.LienHeProvider; }
		}

		/// <summary>The LoaiTinhTrang provider of <see cref="Provider"/>.</summary>
		public static LoaiTinhTrangProviderBase LoaiTinhTrangProvider
		{
			get { return Provider.LoaiTinhTrangProvider; }
		}

		/// <summary>The LopHocPhan provider of <see cref="Provider"/>.</summary>
		public static LopHocPhanProviderBase LopHocPhanProvider
		{
			get { return Provider.LopHocPhanProvider; }
		}

		/// <summary>The NguoiDung provider of <see cref="Provider"/>.</summary>
		public static NguoiDungProviderBase NguoiDungProvider
		{
			get { return Provider.NguoiDungProvider; }
		}

		/// <summary>The PhanMem provider of <see cref="Provider"/>.</summary>
		public static PhanMemProviderBase PhanMemProvider
		{
			get { return Provider.PhanMemProvider; }
		}

		/// <summary>The PhongHoc provider of <see cref="Provider"/>.</summary>
		public static PhongHocProviderBase PhongHocProvider
		{
			get { return Provider.PhongHocProvider; }
		}

		/// <summary>The PhongHocPhanMem provider of <see cref="Provider"/>.</summary>
		public static PhongHocPhanMemProviderBase PhongHocPhanMemProvider
		{
			get { return Provider.PhongHocPhanMemProvider; }
		}

		/// <summary>The QuyenCanBo provider of <see cref="Provider"/>.</summary>
		public static QuyenCanBoProviderBase QuyenCanBoProvider
		{
			get { return Provider.QuyenCanBoProvider; }
		}

		/// <summary>The SinhVien provider of <see cref="Provider"/>.</summary>
		public static SinhVienProviderBase SinhVienProvider
		{
			get { return Provider.SinhVienProvider; }
		}

		/// <summary>The ThietBi provider of <see cref="Provider"/>.</summary>
		public static ThietBiProviderBase ThietBiProvider
		{
			get { return Provider.ThietBiProvider; }
		}

		/// <summary>The ThoiKhoaBieu provider of <see cref="Provider"/>.</summary>
		public static ThoiKhoaBieuProviderBase ThoiKhoaBieuProvider
		{
			get { return Provider.ThoiKhoaBieuProvider; }
		}
	}
}
