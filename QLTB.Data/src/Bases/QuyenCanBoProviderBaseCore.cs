using System;
using System.Data;

using QLTB.Entities;

namespace QLTB.Data.Bases
{
	///<summary>
	/// The base of the QuyenCanBo providers: the delete and get calls by key, the Fill of QuyenCanBo rows, deep load and save of its CanBo list.
	///</summary>
	public abstract class QuyenCanBoProviderBaseCore : EntityProviderBase<QuyenCanBo, QuyenCanBoKey>
	{
		/// <summary>Deletes the row with the key.</summary>
		public override bool Delete(TransactionManager transactionManager, QuyenCanBoKey key)
		{
			return Delete(transactionManager, key.MaQuyen);
		}

		/// <summary>Deletes the row with the key.</summary>
		public bool Delete(int _maQuyen)
		{
			return Delete(null, _maQuyen);
		}

		/// <summary>Deletes the row with the key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, int _maQuyen);

		/// <summary>Gets the row with the key, or null.</summary>
		public override QuyenCanBo Get(TransactionManager transactionManager, QuyenCanBoKey key, int start, int pageLength)
		{
			return GetByMaQuyen(transactionManager, key.MaQuyen, start, pageLength);
		}

		/// <summary>Gets the QuyenCanBo with the given MaQuyen, or null.</summary>
		public QuyenCanBo GetByMaQuyen(int _maQuyen)
		{
			int count;
			return GetByMaQuyen(null, _maQuyen, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the QuyenCanBo with the given MaQuyen, or null.</summary>
		public QuyenCanBo GetByMaQuyen(TransactionManager transactionManager, int _maQuyen)
		{
			int count;
			return GetByMaQuyen(transactionManager, _maQuyen, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the QuyenCanBo with the given MaQuyen, or null.</summary>
		public QuyenCanBo GetByMaQuyen(TransactionManager transactionManager, int _maQuyen, int start, int pageLength)
		{
			int count;
			return GetByMaQuyen(transactionManager, _maQuyen, start, pageLength, out count);
		}

		/// <summary>Gets the QuyenCanBo with the given MaQuyen, or null.</summary>
		public abstract QuyenCanBo GetByMaQuyen(TransactionManager transactionManager, int _maQuyen, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the list with the reader's rows from row start, at most pageLength: columns by
		/// position in QuyenCanBoColumn order; a tracked entity is reused, and refreshed as the load
		/// policy allows.
		/// </summary>
		public static TList<QuyenCanBo> Fill(IDataReader reader, TList<QuyenCanBo> rows, int start, int pageLength)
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
				QuyenCanBo c = null;
				if (useEntityFactory)
				{
					key = EntityLocator.ConstructKeyFromPkItems(typeof(QuyenCanBo), (int)reader[(int)QuyenCanBoColumn.MaQuyen - 1]);
					c = EntityManager.LocateOrCreate<QuyenCanBo>(key, "QuyenCanBo", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new QuyenCanBo();
				}
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.MaQuyen = (int)reader[(int)QuyenCanBoColumn.MaQuyen - 1];
					c.TenQuyen = reader.IsDBNull((int)QuyenCanBoColumn.TenQuyen - 1) ? null : (string)reader[(int)QuyenCanBoColumn.TenQuyen - 1];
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
		public override void DeepLoad(TransactionManager transactionManager, QuyenCanBo entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			if (CanDeepLoad(entity, "List<CanBo>|CanBoCollection", deepLoadType, innerList))
			{
				entity.CanBoCollection = DataRepository.CanBoProvider.GetByMaQuyen(transactionManager, entity.MaQuyen);
				if (deep && entity.CanBoCollection.Count > 0)
					DataRepository.CanBoProvider.DeepLoad(transactionManager, entity.CanBoCollection, deep, deepLoadType, childTypes, innerList);
			}
		}

		/// <summary>
		/// Saves the parents the session takes, then the entity, then its children (a deleted
		/// entity is deleted after its children).
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, QuyenCanBo entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			if (CanDeepSave(entity.CanBoCollection, "List<CanBo>|CanBoCollection", deepSaveType, innerList))
			{
				foreach (CanBo child in entity.CanBoCollection)
					child.MaQuyen = child.MaQuyenSource != null ? child.MaQuyenSource.MaQuyen : entity.MaQuyen;
				DataRepository.CanBoProvider.DeepSave(transactionManager, entity.CanBoCollection, deepSaveType, childTypes, innerList);
			}

			if (entity.IsDeleted)
				Save(transactionManager, entity);
			return true;
		}
	}
}
