using System;
using System.Data;

using QLTB.Entities;

namespace QLTB.Data.Bases
{
	///<summary>
	/// The base of the CauHinhMail providers: the delete and get calls by key and by mail name (TenMail), the Fill of CauHinhMail rows.
	///</summary>
	public abstract class CauHinhMailProviderBaseCore : EntityProviderBase<CauHinhMail, CauHinhMailKey>
	{
		/// <summary>Deletes the row with the key.</summary>
		public override bool Delete(TransactionManager transactionManager, CauHinhMailKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		/// <summary>Deletes the row with the key.</summary>
		public bool Delete(int _id)
		{
			return Delete(null, _id);
		}

		/// <summary>Deletes the row with the key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, int _id);

		/// <summary>Gets the row with the key, or null.</summary>
		public override CauHinhMail Get(TransactionManager transactionManager, CauHinhMailKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		/// <summary>Gets the CauHinhMail with the given Id, or null.</summary>
		public CauHinhMail GetById(int _id)
		{
			int count;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the CauHinhMail with the given Id, or null.</summary>
		public CauHinhMail GetById(TransactionManager transactionManager, int _id)
		{
			int count;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the CauHinhMail with the given Id, or null.</summary>
		public CauHinhMail GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
		{
			int count;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		/// <summary>Gets the CauHinhMail with the given Id, or null.</summary>
		public abstract CauHinhMail GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>Gets the CauHinhMail with the given TenMail, or null.</summary>
		public CauHinhMail GetByTenMail(string _tenMail)
		{
			int count;
			return GetByTenMail(null, _tenMail, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the CauHinhMail with the given TenMail, or null.</summary>
		public CauHinhMail GetByTenMail(TransactionManager transactionManager, string _tenMail)
		{
			int count;
			return GetByTenMail(transactionManager, _tenMail, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the CauHinhMail with the given TenMail, or null.</summary>
		public abstract CauHinhMail GetByTenMail(TransactionManager transactionManager, string _tenMail, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the list with the reader's rows from row start, at most pageLength: columns by
		/// position in CauHinhMailColumn order; a tracked entity is reused, and refreshed as the load
		/// policy allows.
		/// </summary>
		public static TList<CauHinhMail> Fill(IDataReader reader, TList<CauHinhMail> rows, int start, int pageLength)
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
				CauHinhMail c = null;
				if (useEntityFactory)
				{
					key = EntityLocator.ConstructKeyFromPkItems(typeof(CauHinhMail), (int)reader[(int)CauHinhMailColumn.Id - 1]);
					c = EntityManager.LocateOrCreate<CauHinhMail>(key, "CauHinhMail", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new CauHinhMail();
				}
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.Id = (int)reader[(int)CauHinhMailColumn.Id - 1];
					c.TenMail = (string)reader[(int)CauHinhMailColumn.TenMail - 1];
					c.MatKhau = (string)reader[(int)CauHinhMailColumn.MatKhau - 1];
					c.TrangThai = (bool)reader[(int)CauHinhMailColumn.TrangThai - 1];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
	}
}
