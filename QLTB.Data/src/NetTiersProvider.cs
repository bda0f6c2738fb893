using System;
using System.Data;

using QLTB.Entities;
using QLTB.Data.Bases;

namespace QLTB.Data
{
	/// <summary>
	/// The data provider: one entity provider per table, the settings their Fill methods read,
	/// transactions, and stored procedures run by name.
	/// </summary>
	public abstract class NetTiersProvider
	{
		private bool useEntityFactory = true;
		private bool enableEntityTracking;
		private LoadPolicy currentLoadPolicy = LoadPolicy.PreserveChanges;
		private Type entityCreationalFactoryType = typeof(EntityFactory);

		/// <summary>
		/// Whether loaded entities are made through the entity manager (under their tracking keys)
		/// rather than with new.
		/// </summary>
		public bool UseEntityFactory
		{
			get { return useEntityFactory; }
			set { useEntityFactory = value; }
		}

		/// <summary>
		/// Whether the entity manager keeps loaded entities, so that a row loaded again yields the
		/// same object.
		/// </summary>
		public bool EnableEntityTracking
		{
			get { return enableEntityTracking; }
			set { enableEntityTracking = value; }
		}

		/// <summary>
		/// Whether loading a tracked entity again keeps its unsaved changes or overwrites them.
		/// </summary>
		public LoadPolicy CurrentLoadPolicy
		{
			get { return currentLoadPolicy; }
			set { currentLoadPolicy = value; }
		}

		/// <summary>
		/// The <see cref="IEntityFactory"/> type the entity manager makes new entities with.
		/// </summary>
		public Type EntityCreationalFactoryType
		{
			get { return entityCreationalFactoryType; }
			set { entityCreationalFactoryType = value; }
		}

		/// <summary>
		/// A transaction manager on this provider's database (call BeginTransaction on it).
		/// </summary>
		public abstract TransactionManager CreateTransaction();

		/// <summary>
		/// Runs the stored procedure with the values given by position; one table per result set.
		/// </summary>
		public abstract DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);

		/// <summary>The BangDiem provider.</summary>
		public abstract BangDiemProviderBase BangDiemProvider { get; }

		/// <summary>The CanBo provider.</summary>
		public abstract CanBoProviderBase CanBoProvider { get; }

		/// <summary>The CauHinhMail provider.</summary>
		public abstract CauHinhMailProviderBase CauHinhMailProvider { get; }

		/// <summary>The ChiTietHoatDongSuaChua provider.</summary>
		public abstract ChiTietHoatDongSuaChuaProviderBase ChiTietHoatDongSuaChuaProvider { get; }

		/// <summary>The GiaiDap provider.</summary>
		public abstract GiaiDapProviderBase GiaiDapProvider { get; }

		/// <summary>The HoatDongSuaChua provider.</summary>
		public abstract HoatDongSuaChuaProviderBase HoatDongSuaChuaProvider { get; }

		/// <summary>The KieuSapXep provider.</summary>
		public abstract KieuSapXepProviderBase KieuSapXepProvider { get; }

		/// <summary>The LienHe provider.</summary>
		public abstract LienHeProviderBase LienHeProvider { get; }

		/// <summary>The LoaiTinhTrang provider.</summary>
		public abstract LoaiTinhTrangProviderBase LoaiTinhTrangProvider { get; }

		/// <summary>The LopHocPhan provider.</summary>
		public abstract LopHocPhanProviderBase LopHocPhanProvider { get; }

		/// <summary>The NguoiDung provider.</summary>
		public abstract NguoiDungProviderBase NguoiDungProvider { get; }

		/// <summary>The PhanMem provider.</summary>
		public abstract PhanMemProviderBase PhanMemProvider { get; }

		/// <summary>The PhongHoc provider.</summary>
		public abstract PhongHocProviderBase PhongHocProvider { get; }

		/// <summary>The PhongHocPhanMem provider.</summary>
		public abstract PhongHocPhanMemProviderBase PhongHocPhanMemProvider { get; }

		/// <summary>The QuyenCanBo provider.</summary>
		public abstract QuyenCanBoProviderBase QuyenCanBoProvider { get; }

		/// <summary>The SinhVien provider.</summary>
		public abstract SinhVienProviderBase SinhVienProvider { get; }

		/// <summary>The ThietBi provider.</summary>
		public abstract ThietBiProviderBase ThietBiProvider { get; }

		/// <summary>The ThoiKhoaBieu provider.</summary>
		public abstract ThoiKhoaBieuProviderBase ThoiKhoaBieuProvider { get; }
	}
}
