#region Using Directives
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion


namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ThietBiProviderBase"/> implementation.
	/// It exposes predefined <c>SELECT</c>, <c>DELETE</c>, fill, refresh and deep load/save methods.
	/// </summary>
	public abstract class ThietBiProviderBaseCore : EntityProviderBase<QLTB.Entities.ThietBi, QLTB.Entities.ThietBiKey>
	{		
		#region Custom Methods

		/// <summary>
		///	Deletes a row, given its key.
		/// </summary>
		/// <param name="key">The key of the row to delete.</param>
		/// <returns>
		/// A <see cref="System.Boolean"/>.
		/// </returns>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.ThietBiKey key)
		{
			// Only the MaThietBi part of the key is used; the key's other members play no part in
			// the delete.
			return Delete(transactionManager, key.MaThietBi);
		}
		
		/// <summary>
		///	Deletes a row, given the primary key.
		/// </summary>
		/// <param name="_maThietBi"> A <c>Int32</c> instance.</param>
		///	<returns>A bool indicating whether the row successfully deleted or not.</returns>
		public bool Delete(System.Int32 _maThietBi)
		{
			// A null transaction manager is passed on to the abstract overload, which decides how
			// to run without a caller transaction.
			return Delete(null, _maThietBi);
		}

		/// <summary>
		///	Deletes a row, given the primary key.
		/// </summary>
		/// <param name="_maThietBi"> A <c>Int32</c> instance.</param>
		///	<returns>A bool indicating whether the row successfully deleted or not.</returns>		
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _maThietBi);

		/// <summary>
		/// Gets the rows that belong to the given room.
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		public QLTB.Entities.TList<QLTB.Entities.ThietBi> GetByMaPhong(System.Int32 _maPhong)
		{
			// The count result is thrown away; starting at 0 with int.MaxValue as the page length
			// asks for every matching row.
			int count = -1;
			return GetByMaPhong(_maPhong, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// Gets the rows that belong to the given room.
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		public QLTB.Entities.TList<QLTB.Entities.ThietBi> GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong)
		{
			// Same as the untransacted overload: all rows from offset 0, and the total count is
			// discarded.
			int count = -1;
			return GetByMaPhong(transactionManager, _maPhong, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// Gets the rows that belong to the given room.
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public QLTB.Entities.TList<QLTB.Entities.ThietBi> GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong, int start, int pageLength)
		{
			// Callers who do not need the total count get it swallowed here; -1 is only a
			// placeholder, since the out argument is overwritten.
			int count = -1;
			return GetByMaPhong(transactionManager, _maPhong, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// Gets the rows that belong to the given room.
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public QLTB.Entities.TList<QLTB.Entities.ThietBi> GetByMaPhong(System.Int32 _maPhong, int start, int pageLength)
		{
			// Paged read with no caller transaction; the out count is read and ignored.
			int count =  -1;
			return GetByMaPhong(null, _maPhong, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// Gets the rows that belong to the given room.
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter, total number of rows that match the filter criteria.</param>
		public QLTB.Entities.TList<QLTB.Entities.ThietBi> GetByMaPhong(System.Int32 _maPhong, int start, int pageLength, out int count)
		{
			// Forwards with a null transaction manager so paging and count come from the single
			// abstract overload.
			return GetByMaPhong(null, _maPhong, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets the rows that belong to the given room.
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter, total number of rows that match the filter criteria.</param>
		public abstract QLTB.Entities.TList<QLTB.Entities.ThietBi> GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong, int start, int pageLength, out int count);
						
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The key of the row to get.</param>
		public override QLTB.Entities.ThietBi Get(TransactionManager transactionManager, QLTB.Entities.ThietBiKey key, int start, int pageLength)
		{
			// Start and pageLength pass through unchanged, so a page offset past the first row can
			// make a single-key lookup return nothing.
			return GetByMaThietBi(transactionManager, key.MaThietBi, start, pageLength);
		}
		
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maThietBi"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		public QLTB.Entities.ThietBi GetByMaThietBi(System.Int32 _maThietBi)
		{
			// A primary-key lookup still goes through the paged overload, with start 0 and no page
			// limit.
			int count = -1;
			return GetByMaThietBi(null, _maThietBi, 0, int.MaxValue, out count);
			
		}
				
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maThietBi"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public QLTB.Entities.ThietBi GetByMaThietBi(System.Int32 _maThietBi, int start, int pageLength)
		{
			// start skips rows before the match, so any start above 0 on a unique key yields no
			// row.
			int count =  -1;
			return GetByMaThietBi(null, _maThietBi, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maThietBi"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		public QLTB.Entities.ThietBi GetByMaThietBi(TransactionManager transactionManager, System.Int32 _maThietBi)
		{
			// Transacted primary-key lookup over the whole result, total count discarded.
			int count = -1;
			return GetByMaThietBi(transactionManager, _maThietBi, 0, int.MaxValue, out count);
			
		}
				
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maThietBi"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public QLTB.Entities.ThietBi GetByMaThietBi(TransactionManager transactionManager, System.Int32 _maThietBi, int start, int pageLength)
		{
			// Keeps the caller's paging values and drops the count.
			int count = -1;
			return GetByMaThietBi(transactionManager, _maThietBi, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maThietBi"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter, total number of rows that match the filter criteria.</param>
		public QLTB.Entities.ThietBi GetByMaThietBi(System.Int32 _maThietBi, int start, int pageLength, out int count)
		{
			// A null transaction manager sends the decision about connection handling to the
			// abstract overload.
			return GetByMaThietBi(null, _maThietBi, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maThietBi"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter, total number of rows that match the filter criteria.</param>
		public abstract QLTB.Entities.ThietBi GetByMaThietBi(TransactionManager transactionManager, System.Int32 _maThietBi, int start, int pageLength, out int count);
						
		#endregion
		
		#region Fill Collection

		/// <summary>
		/// Fills a TList of <c>ThietBi</c> from an <see cref="IDataReader"/>
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to fill the data from.</param> 
		/// <param name="rows">TList to fill.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>TList of <c>ThietBi</c>s.</returns>
		public static TList<ThietBi> Fill(IDataReader reader, TList<ThietBi> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop, so every row in one call sees the
			// same factory, tracking and load-policy values.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
				
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are consumed and dropped. If the reader runs out first, the
				// list comes back unchanged, not cleared.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// Reads at most pageLength rows; with pageLength 0 nothing is added, and a short
			// reader just ends the page early.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// key stays null when the entity factory is off, and that null is what gets stored
				// as EntityTrackingKey below.
				string key = null;
				
				QLTB.Entities.ThietBi c = null;
				if (useEntityFactory)
				{
					// Tracking key is the type name plus the integer primary key in column 0, e.g.
					// "ThietBi|42"; the same key later finds the same tracked instance.
					key = new System.Text.StringBuilder("ThietBi")
					.Append("|").Append((int)reader[0]).ToString();
					// May return an instance already tracked for this key, so the field copy below
					// can be skipped for it.
					c = EntityManager.LocateOrCreate<ThietBi>(
					key.ToString(), 
					"ThietBi",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					c = new QLTB.Entities.ThietBi();
				}
				
				// Overwrite the fields when tracking is off, when the instance is new (Added),
				// when PreserveChanges meets an unchanged entity, or when DiscardChanges meets a
				// changed one. Under PreserveChanges, local edits win over the database row.
				if (!enableEntityTracking ||
				c.EntityState == EntityState.Added ||
				(enableEntityTracking &&
				((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
				(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				)
				{
	
					// Events stay suppressed while the fields are set, so the load is not seen as
					// a user edit; they are turned back on after AcceptChanges.
					c.SuppressEntityEvents = true;
					// Column order is positional and must match the SELECT: 0 MaThietBi, 1
					// TenThietBi, 2 MaPhong, 3 ViTri, 4 NgaySuDung, 5 TrangThai.
					c.MaThietBi = (System.Int32)reader[0];
					// TenThietBi is the only column checked for DBNull; a NULL in any other column
					// makes its cast throw.
					c.TenThietBi = (reader.IsDBNull(1))?null:(System.String)reader[1];
					c.MaPhong = (System.Int32)reader[2];
					c.ViTri = (System.Int32)reader[3];
					c.NgaySuDung = (System.DateTime)reader[4];
					c.TrangThai = (System.Boolean)reader[5];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the unchanged baseline, so a later save
					// does not treat them as pending edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
	
				}
				// Added even when the policy left a tracked instance as it was, so the list holds
				// one entry per row read.
				rows.Add(c);
			}
			return rows;
		} // Fill
		
		#endregion
		
		#region RefreshEntity

		/// <summary>
		/// Refreshes the <see cref="ThietBi"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read the values from.</param> 
		public static void RefreshEntity(IDataReader reader, QLTB.Entities.ThietBi entity)
		{
		    // With no row to read, the entity is left exactly as it was and no error is raised.
		    if (!reader.Read())
			    return;
		    
			// Same positional column order as Fill. No tracking or load-policy check is made, so
			// unsaved edits are always overwritten.
			entity.MaThietBi = (System.Int32)reader[0];
			entity.TenThietBi = (reader.IsDBNull(1))?null:(System.String)reader[1];
			entity.MaPhong = (System.Int32)reader[2];
			entity.ViTri = (System.Int32)reader[3];
			entity.NgaySuDung = (System.DateTime)reader[4];
			entity.TrangThai = (System.Boolean)reader[5];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="ThietBi"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read the values from.</param> 
		public static void RefreshEntity(DataSet dataSet, QLTB.Entities.ThietBi entity)
		{
			// Only the first row of the first table is used; an empty table throws rather than
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// Columns are read by name here, so their order in the DataSet does not matter.
			entity.MaThietBi = (System.Int32)dataRow["MaThietBi"];
			entity.TenThietBi = Convert.IsDBNull(dataRow["TenThietBi"]) ? null : (System.String)dataRow["TenThietBi"];
			entity.MaPhong = (System.Int32)dataRow["MaPhong"];
			entity.ViTri = (System.Int32)dataRow["ViTri"];
			entity.NgaySuDung = (System.DateTime)dataRow["NgaySuDung"];
			entity.TrangThai = (System.Boolean)dataRow["TrangThai"];
			entity.AcceptChanges();
		}
		
		#endregion

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.ThietBi entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, not treated as an error.
			if (entity == null)
				return;

			
			#region MaPhongSource	
			// The parent room is loaded only if it is not already attached, so a source the caller
			// set is kept.
			if (CanDeepLoad(entity, "PhongHoc|MaPhongSource", deepLoadType, innerList) 
				&& entity.MaPhongSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaPhong;
				// Looks for the room in the entity tracker by its primary key first, and only
				// queries the PhongHoc provider if it is not found.
				QLTB.Entities.PhongHoc tmpEntity = EntityManager.LocateEntity<QLTB.Entities.PhongHoc>(EntityLocator.ConstructKeyFromPkItems(typeof(QLTB.Entities.PhongHoc), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaPhongSource = tmpEntity;
				else
					entity.MaPhongSource = DataRepository.PhongHocProvider.GetByMaPhong(transactionManager, entity.MaPhong);
				
				#region Deep Load Property DataRepository.PhongHocProvider.GetByMaPhong(transactionManager, entity.MaPhong)
				// The GetByMaPhong query can return null, and the null check stops recursion into
				// a room that does not exist.
				if (deep && entity.MaPhongSource != null)
				{
					// SkipChildren is set for the parent's deep load and cleared afterwards; if
					// that DeepLoad throws, the flag stays true for the rest of the session.
					innerList.SkipChildren = true;
					DataRepository.PhongHocProvider.DeepLoad(transactionManager, entity.MaPhongSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion 
			}
			#endregion
			
			// Child deep loads are queued and run only after every collection is fetched, so each
			// fetch happens before any recursion starts.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region HoatDongSuaChuaCollection
			
			// The collection is replaced from the database each time, and any unsaved child
			// changes in the old collection are lost.
			if (CanDeepLoad(entity, "List<HoatDongSuaChua>|HoatDongSuaChuaCollection", deepLoadType, innerList)) 
			{
				// Deep load child collections  - Call GetByMaThietBi method passing deep = false
				entity.HoatDongSuaChuaCollection = DataRepository.HoatDongSuaChuaProvider.GetByMaThietBi(transactionManager, entity.MaThietBi);
					
				// Nothing is queued for an empty collection, so no recursive call is made for it.
				if (deep && entity.HoatDongSuaChuaCollection.Count > 0)
				{
					// The dictionary key is the property name; adding the same name twice would
					// throw, so each collection region adds at most once.
					deepHandles.Add("HoatDongSuaChuaCollection",  new KeyValuePair<Delegate, object>((DeepLoadHandle< QLTB.Entities.HoatDongSuaChua >) DataRepository.HoatDongSuaChuaProvider.DeepLoad,
						new object[] { transactionManager, entity.HoatDongSuaChuaCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			foreach(KeyValuePair<Delegate, object> handleSet in deepHandles.Values)
			{
				// DynamicInvoke wraps exceptions from the target in TargetInvocationException.
				handleSet.Key.DynamicInvoke((object[])handleSet.Value);
			} // foreach
			deepHandles = null;
		}
		
		#endregion 
		
		#region DeepSave

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.ThietBi entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			
			#region MaPhongSource
			// The parent room is saved first so the key it gets can be copied into MaPhong before
			// this device row is written.
			if (CanDeepSave(entity, "PhongHoc|MaPhongSource", deepSaveType, innerList) 
				&& entity.MaPhongSource != null)
			{
				DataRepository.PhongHocProvider.Save(transactionManager, entity.MaPhongSource);
				// Picks up a key the room may have been given on insert.
				entity.MaPhong = entity.MaPhongSource.MaPhong;
			}
			#endregion 
			
			
			// A live entity is saved before its children so the child rows can take its MaThietBi;
			// a deleted one waits until after the children.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region List<HoatDongSuaChua>
			
			if (CanDeepSave(entity.HoatDongSuaChuaCollection, "List<HoatDongSuaChua>|HoatDongSuaChuaCollection", deepSaveType, innerList)) 
			{
				foreach(QLTB.Entities.HoatDongSuaChua child in entity.HoatDongSuaChuaCollection)
				{
					// A child linked to a device object takes that object's key. Other children
					// take this entity's key, so moving a child only by its source is respected.
					if(child.MaThietBiSource != null)
					{
						child.MaThietBi = child.MaThietBiSource.MaThietBi;
					}
					else
					{
						child.MaThietBi = entity.MaThietBi;
					}

				}
				// Also queued when only deletions are pending, so removed children still reach the
				// database.
				if (entity.HoatDongSuaChuaCollection.Count > 0 || entity.HoatDongSuaChuaCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("HoatDongSuaChuaCollection",  
						new KeyValuePair<Delegate, object>((DeepSaveHandle< QLTB.Entities.HoatDongSuaChua >) DataRepository.HoatDongSuaChuaProvider.DeepSave, 
						new object[] { transactionManager, entity.HoatDongSuaChuaCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			
			foreach(KeyValuePair<Delegate, object> handleSet in deepHandles.Values)
			{
			    handleSet.Key.DynamicInvoke((object[])handleSet.Value);
			} // foreach
			
			// A deleted parent is written last, after child rows that depend on it have been saved
			// or removed.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			deepHandles = null;
					
			// Always returns true once past the null check; the return values of the Save calls
			// are not looked at.
			return true;
		}
		#endregion
	} // End of Class

	/// <summary>
	/// This class is the base class for any <see cref="ThietBiProviderBase"/> implementation.
	/// </summary>
	public abstract class ThietBiProviderBase : ThietBiProviderBaseCore
	{
	} // end class

	/// <summary>
	/// This class is the base class for any <see cref="NguoiDungProviderBase"/> implementation.
	/// </summary>
	public abstract class NguoiDungProviderBase : NguoiDungProviderBaseCore
	{
	} // end class

	/// <summary>
	/// This class is the base class for any <see cref="CauHinhMailProviderBase"/> implementation.
	/// </summary>
	public abstract class CauHinhMailProviderBase : CauHinhMailProviderBaseCore
	{
	} // end class
} // end namespace
