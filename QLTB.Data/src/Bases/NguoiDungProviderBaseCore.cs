using System;
using System.Data;

using QLTB.Entities;

namespace QLTB.Data.Bases
{
	///<summary>
	/// The base of the NguoiDung providers: the delete and get calls by key and by user name (TenTruyCap), the Fill of NguoiDung rows.
	///</summary>
	public abstract class NguoiDungProviderBaseCore : EntityProviderBase<NguoiDung, NguoiDungKey>
	{
		/// <summary>Deletes the row with the key.</summary>
		public override bool Delete(TransactionManager transactionManager, NguoiDungKey key)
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
		public override NguoiDung Get(TransactionManager transactionManager, NguoiDungKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}

		/// <summary>Gets the NguoiDung with the given Id, or null.</summary>
		public NguoiDung GetById(int _id)
		{
			int count;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the NguoiDung with the given Id, or null.</summary>
		public NguoiDung GetById(TransactionManager transactionManager, int _id)
		{
			int count;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the NguoiDung with the given Id, or null.</summary>
		public NguoiDung GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
		{
			int count;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}

		/// <summary>Gets the NguoiDung with the given Id, or null.</summary>
		public abstract NguoiDung GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>Gets the NguoiDung with the given TenTruyCap, or null.</summary>
		public NguoiDung GetByTenTruyCap(string _tenTruyCap)
		{
			int count;
			return GetByTenTruyCap(null, _tenTruyCap, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the NguoiDung with the given TenTruyCap, or null.</summary>
		public NguoiDung GetByTenTruyCap(TransactionManager transactionManager, string _tenTruyCap)
		{
			int count;
			return GetByTenTruyCap(transactionManager, _tenTruyCap, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the NguoiDung with the given TenTruyCap, or null.</summary>
		public abstract NguoiDung GetByTenTruyCap(TransactionManager transactionManager, string _tenTruyCap, int start, int pageLength, out int count);

		/// <summary>
		/// Fills the list with the reader's rows from row start, at most pageLength: columns by
		/// position in NguoiDungColumn order; a tracked entity is reused, and refreshed as the load
		/// policy allows.
		/// </summary>
		public static TList<NguoiDung> Fill(IDataReader reader, TList<NguoiDung> rows, int start, int pageLength)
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
				NguoiDung c = null;
				if (useEntityFactory)
				{
					key = EntityLocator.ConstructKeyFromPkItems(typeof(NguoiDung), (int)reader[(int)NguoiDungColumn.Id - 1]);
					c = EntityManager.LocateOrCreate<NguoiDung>(key, "NguoiDung", entityCreationFactoryType, enableEntityTracking);
				}
				else
				{
					c = new NguoiDung();
				}
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))
				{
					c.SuppressEntityEvents = true;
					c.Id = (int)reader[(int)NguoiDungColumn.Id - 1];
					c.HoTen = (string)reader[(int)NguoiDungColumn.HoTen - 1];
					c.TenTruyCap = (string)reader[(int)NguoiDungColumn.TenTruyCap - 1];
					c.MatKhau = (string)reader[(int)NguoiDungColumn.MatKhau - 1];
					c.MaTruyCap = (string)reader[(int)NguoiDungColumn.MaTruyCap - 1];
					c.NgayCapNhat = (DateTime)reader[(int)NguoiDungColumn.NgayCapNhat - 1];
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
