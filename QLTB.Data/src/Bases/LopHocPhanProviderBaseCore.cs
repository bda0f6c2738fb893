using System;
using System.Data;

using QLTB.Entities;

namespace QLTB.Data.Bases
{
	///<summary>
	/// The base of the LopHocPhan providers: the delete and get calls by key, the Fill of LopHocPhan rows, deep load and save of its BangDiem and ThoiKhoaBieu lists.
	///</summary>
	public abstract class LopHocPhanProviderBaseCore : EntityProviderBase<LopHocPhan, LopHocPhanKey>
	{
		/// <summary>Deletes the row with the key.</summary>
		public override bool Delete(TransactionManager transactionManager, LopHocPhanKey key)
		{
			return Delete(transactionManager, key.MaLopHp);
		}

		/// <summary>Deletes the row with the key.</summary>
		public bool Delete(string _maLopHp)
		{
			return Delete(null, _maLopHp);
		}

		/// <summary>Deletes the row with the key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, string _maLopHp);

		/// <summary>Gets the row with the key, or null.</summary>
		public override LopHocPhan Get(TransactionManager transactionManager, LopHocPhanKey key, int start, int pageLength)
		{
			return GetByMaLopHp(transactionManager, key.MaLopHp, start, pageLength);
		}

		/// <summary>Gets the LopHocPhan with the given MaLopHp, or null.</summary>
		public LopHocPhan GetByMaLopHp(string _maLopHp)
		{
			int count;
			return GetByMaLopHp(null, _maLopHp, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the LopHocPhan with the given MaLopHp, or null.</summary>
		public LopHocPhan GetByMaLopHp(TransactionManager transactionManager, string _maLopHp)
		{
			int count;
			return GetByMaLopHp(transactionManager, _maLopHp, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the LopHocPhan with the given MaLopHp, or null.</summary>
		public LopHocPhan GetByMaLopHp(TransactionManager transactionManager, string _maLopHp, int start, int pageLength)
		{
			int count;
			return GetByMaLopHp(transactionManager, _maLopHp, start, pageLength, out count);
		}

		/// <summary>Gets the LopHocPhan with the given MaLopHp, or null.</summary>
		public abstract LopHocPhan GetByMaLopHp(TransactionManager transactionManager, string _maLopHp, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the list with the reader's rows from row start, at most pageLength: columns by
		/// position in LopHocPhanColumn order; a tracked entity is reused, and refreshed as the load
		/// policy allows.
		/// </summary>
		public static TList<LopHocPhan> Fill(IDataReader reader, TList<LopHocPhan> rows, int start, int pageLength)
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
				LopHocPhan c = null;
				if (useEntityFactory)
				{
					key = EntityLocator.ConstructKeyFromPkItems(typeof(LopHocPhan), (string)reader[(int)LopHocPhanColumn.MaLopHp - 1]);
					c = EntityManager.LocateOrCreate<LopHocPhan>(key, "LopHocPhan", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new LopHocPhan();
				}
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.MaLopHp = (string)reader[(int)LopHocPhanColumn.MaLopHp - 1];
					c.TenLopHp = reader.IsDBNull((int)LopHocPhanColumn.TenLopHp - 1) ? null : (string)reader[(int)LopHocPhanColumn.TenLopHp - 1];
					c.MaCanBo = (string)reader[(int)LopHocPhanColumn.MaCanBo - 1];
					c.OriginalMaLopHp = c.MaLopHp;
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
		public override void DeepLoad(TransactionManager transactionManager, LopHocPhan entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			if (CanDeepLoad(entity, "List<BangDiem>|BangDiemCollection", deepLoadType, innerList))
			{
				entity.BangDiemCollection = DataRepository.BangDiemProvider.GetByMaLopHp(transactionManager, entity.MaLopHp);
				if (deep && entity.BangDiemCollection.Count > 0)
					DataRepository.BangDiemProvider.DeepLoad(transactionManager, entity.BangDiemCollection, deep, deepLoadType, childTypes, innerList);
			}

			if (CanDeepLoad(entity, "List<ThoiKhoaBieu>|ThoiKhoaBieuCollection", deepLoadType, innerList))
			{
				entity.ThoiKhoaBieuCollection = DataRepository.ThoiKhoaBieuProvider.GetByMaLopHp(transactionManager, entity.MaLopHp);
				if (deep && entity.ThoiKhoaBieuCollection.Count > 0)
					DataRepository.ThoiKhoaBieuProvider.DeepLoad(transactionManager, entity.ThoiKhoaBieuCollection, deep, deepLoadType, childTypes, innerList);
			}
		}

		/// <summary>
		/// Saves the parents the session takes, then the entity, then its children (a deleted
		/// entity is deleted after its children).
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, LopHocPhan entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			if (CanDeepSave(entity.BangDiemCollection, "List<BangDiem>|BangDiemCollection", deepSaveType, innerList))
			{
				foreach (BangDiem child in entity.BangDiemCollection)
					child.MaLopHp = child.MaLopHpSource != null ? child.MaLopHpSource.MaLopHp : entity.MaLopHp;
				DataRepository.BangDiemProvider.DeepSave(transactionManager, entity.BangDiemCollection, deepSaveType, childTypes, innerList);
			}

			if (CanDeepSave(entity.ThoiKhoaBieuCollection, "List<ThoiKhoaBieu>|ThoiKhoaBieuCollection", deepSaveType, innerList))
			{
				foreach (ThoiKhoaBieu child in entity.ThoiKhoaBieuCollection)
					child.MaLopHp = child.MaLopHpSource != null ? child.MaLopHpSource.MaLopHp : entity.MaLopHp;
				DataRepository.ThoiKhoaBieuProvider.DeepSave(transactionManager, entity.ThoiKhoaBieuCollection, deepSaveType, childTypes, innerList);
			}

			if (entity.IsDeleted)
				Save(transactionManager, entity);
			return true;
		}
	}

	///<summary>
	/// The base class for any LopHocPhan provider implementation.
	///</summary>
	public abstract class LopHocPhanProviderBase : LopHocPhanProviderBaseCore
	{
	}
}
