using System;
using System.Data;

using QLTB.Entities;

namespace QLTB.Data.Bases
{
	///<summary>
	/// The base of the ThoiKhoaBieu providers: the delete and get calls by key, by class (MaLopHp) and by room (MaPhong), the Fill of ThoiKhoaBieu rows, deep load and save of its LopHocPhan and PhongHoc.
	///</summary>
	public abstract class ThoiKhoaBieuProviderBaseCore : EntityProviderBase<ThoiKhoaBieu, ThoiKhoaBieuKey>
	{
		/// <summary>Deletes the row with the key.</summary>
		public override bool Delete(TransactionManager transactionManager, ThoiKhoaBieuKey key)
		{
			return Delete(transactionManager, key.MaTkb);
		}

		/// <summary>Deletes the row with the key.</summary>
		public bool Delete(int _maTkb)
		{
			return Delete(null, _maTkb);
		}

		/// <summary>Deletes the row with the key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, int _maTkb);

		/// <summary>Gets the row with the key, or null.</summary>
		public override ThoiKhoaBieu Get(TransactionManager transactionManager, ThoiKhoaBieuKey key, int start, int pageLength)
		{
			return GetByMaTkb(transactionManager, key.MaTkb, start, pageLength);
		}

		/// <summary>Gets the ThoiKhoaBieu with the given MaTkb, or null.</summary>
		public ThoiKhoaBieu GetByMaTkb(int _maTkb)
		{
			int count;
			return GetByMaTkb(null, _maTkb, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the ThoiKhoaBieu with the given MaTkb, or null.</summary>
		public ThoiKhoaBieu GetByMaTkb(TransactionManager transactionManager, int _maTkb)
		{
			int count;
			return GetByMaTkb(transactionManager, _maTkb, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the ThoiKhoaBieu with the given MaTkb, or null.</summary>
		public ThoiKhoaBieu GetByMaTkb(TransactionManager transactionManager, int _maTkb, int start, int pageLength)
		{
			int count;
			return GetByMaTkb(transactionManager, _maTkb, start, pageLength, out count);
		}

		/// <summary>Gets the ThoiKhoaBieu with the given MaTkb, or null.</summary>
		public abstract ThoiKhoaBieu GetByMaTkb(TransactionManager transactionManager, int _maTkb, int start, int pageLength, out int count);

		/// <summary>Gets the ThoiKhoaBieu rows with the given MaLopHp.</summary>
		public TList<ThoiKhoaBieu> GetByMaLopHp(TransactionManager transactionManager, string _maLopHp)
		{
			int count;
			return GetByMaLopHp(transactionManager, _maLopHp, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the ThoiKhoaBieu rows with the given MaLopHp, from row start; count is their number.</summary>
		public TList<ThoiKhoaBieu> GetByMaLopHp(string _maLopHp, int start, int pageLength, out int count)
		{
			return GetByMaLopHp(null, _maLopHp, start, pageLength, out count);
		}

		/// <summary>Gets the ThoiKhoaBieu rows with the given MaLopHp, from row start; count is their number.</summary>
		public abstract TList<ThoiKhoaBieu> GetByMaLopHp(TransactionManager transactionManager, string _maLopHp, int start, int pageLength, out int count);

		/// <summary>Gets the ThoiKhoaBieu rows with the given MaPhong.</summary>
		public TList<ThoiKhoaBieu> GetByMaPhong(TransactionManager transactionManager, int _maPhong)
		{
			int count;
			return GetByMaPhong(transactionManager, _maPhong, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the ThoiKhoaBieu rows with the given MaPhong, from row start; count is their number.</summary>
		public TList<ThoiKhoaBieu> GetByMaPhong(int _maPhong, int start, int pageLength, out int count)
		{
			return GetByMaPhong(null, _maPhong, start, pageLength, out count);
		}

		/// <summary>Gets the ThoiKhoaBieu rows with the given MaPhong, from row start; count is their number.</summary>
		public abstract TList<ThoiKhoaBieu> GetByMaPhong(TransactionManager transactionManager, int _maPhong, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the list with the reader's rows from row start, at most pageLength: columns by
		/// position in ThoiKhoaBieuColumn order; a tracked entity is reused, and refreshed as the load
		/// policy allows.
		/// </summary>
		public static TList<ThoiKhoaBieu> Fill(IDataReader reader, TList<ThoiKhoaBieu> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows;
			}
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
				string key = null;
				ThoiKhoaBieu c = null;
				if (useEntityFactory)
				{
					key = EntityLocator.ConstructKeyFromPkItems(typeof(ThoiKhoaBieu), (int)reader[(int)ThoiKhoaBieuColumn.MaTkb - 1]);
					c = EntityManager.LocateOrCreate<ThoiKhoaBieu>(key, "ThoiKhoaBieu", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new ThoiKhoaBieu();
				}
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.MaTkb = (int)reader[(int)ThoiKhoaBieuColumn.MaTkb - 1];
					c.MaLopHp = (string)reader[(int)ThoiKhoaBieuColumn.MaLopHp - 1];
					c.ThoiGianBatDau = (DateTime)reader[(int)ThoiKhoaBieuColumn.ThoiGianBatDau - 1];
					c.TuTiet = reader.IsDBNull((int)ThoiKhoaBieuColumn.TuTiet - 1) ? null : (int?)(int)reader[(int)ThoiKhoaBieuColumn.TuTiet - 1];
					c.DenTiet = reader.IsDBNull((int)ThoiKhoaBieuColumn.DenTiet - 1) ? null : (int?)(int)reader[(int)ThoiKhoaBieuColumn.DenTiet - 1];
					c.MaPhong = (int)reader[(int)ThoiKhoaBieuColumn.MaPhong - 1];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Loads the relations the session takes, parents first (climbing with children skipped),
		/// and with deep the children's relations in turn.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, ThoiKhoaBieu entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			if (CanDeepLoad(entity, "LopHocPhan|MaLopHpSource", deepLoadType, innerList) && entity.MaLopHpSource == null)
			{
				entity.MaLopHpSource = EntityManager.LocateEntity<LopHocPhan>(EntityLocator.ConstructKeyFromPkItems(typeof(LopHocPhan), entity.MaLopHp), DataRepository.Provider.EnableEntityTracking)
					?? DataRepository.LopHocPhanProvider.GetByMaLopHp(transactionManager, entity.MaLopHp);
				if (deep && entity.MaLopHpSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.LopHocPhanProvider.DeepLoad(transactionManager, entity.MaLopHpSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}

			if (CanDeepLoad(entity, "PhongHoc|MaPhongSource", deepLoadType, innerList) && entity.MaPhongSource == null)
			{
				entity.MaPhongSource = EntityManager.LocateEntity<PhongHoc>(EntityLocator.ConstructKeyFromPkItems(typeof(PhongHoc), entity.MaPhong), DataRepository.Provider.EnableEntityTracking)
					?? DataRepository.PhongHocProvider.GetByMaPhong(transactionManager, entity.MaPhong);
				if (deep && entity.MaPhongSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.PhongHocProvider.DeepLoad(transactionManager, entity.MaPhongSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
		}

		/// <summary>
		/// Saves the parents the session takes, then the entity, then its children (a deleted
		/// entity is deleted after its children).
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, ThoiKhoaBieu entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			if (CanDeepSave(entity, "LopHocPhan|MaLopHpSource", deepSaveType, innerList) && entity.MaLopHpSource != null)
			{
				DataRepository.LopHocPhanProvider.Save(transactionManager, entity.MaLopHpSource);
				entity.MaLopHp = entity.MaLopHpSource.MaLopHp;
			}

			if (CanDeepSave(entity, "PhongHoc|MaPhongSource", deepSaveType, innerList) && entity.MaPhongSource != null)
			{
				DataRepository.PhongHocProvider.Save(transactionManager, entity.MaPhongSource);
				entity.MaPhong = entity.MaPhongSource.MaPhong;
			}

			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			if (entity.IsDeleted)
				Save(transactionManager, entity);
			return true;
		}
	}

	///<summary>
	/// The base class for any ThoiKhoaBieu provider implementation.
	///</summary>
	public abstract class ThoiKhoaBieuProviderBase : ThoiKhoaBieuProviderBaseCore
	{
	}
}
