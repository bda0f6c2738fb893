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
	/// This class is the base class for any <see cref="KieuSapXepProviderBase"/> implementation.
	/// It exposes predefined <c>SELECT</c>, <c>DELETE</c>, fill, refresh and deep load/save methods.
	/// </summary>
	public abstract class KieuSapXepProviderBaseCore : EntityProviderBase<QLTB.Entities.KieuSapXep, QLTB.Entities.KieuSapXepKey>
	{		
		#region Custom Methods

		/// <summary>
		///	Deletes a row, given its key.
		/// </summary>
		/// <param name="key">The key of the row to delete.</param>
		/// <returns>
		/// A <see cref="System.Boolean"/>.
		/// </returns>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.KieuSapXepKey key)
		{
			// Only the MaKieu part of the key is passed on.
			return Delete(transactionManager, key.MaKieu);
		}
		
		/// <summary>
		///	Deletes a row, given the primary key.
		/// </summary>
		/// <param name="_maKieu"> A <c>Int32</c> instance.</param>
		///	<returns>A bool indicating whether the row successfully deleted or not.</returns>
		public bool Delete(System.Int32 _maKieu)
		{
			// A null transaction manager is sent to the abstract overload.
			return Delete(null, _maKieu);
		}

		/// <summary>
		///	Deletes a row, given the primary key.
		/// </summary>
		/// <param name="_maKieu"> A <c>Int32</c> instance.</param>
		///	<returns>A bool indicating whether the row successfully deleted or not.</returns>		
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _maKieu);

						
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The key of the row to get.</param>
		public override QLTB.Entities.KieuSapXep Get(TransactionManager transactionManager, QLTB.Entities.KieuSapXepKey key, int start, int pageLength)
		{
			// Paging values pass straight through; any start above 0 on a unique key leaves no row
			// to return.
			return GetByMaKieu(transactionManager, key.MaKieu, start, pageLength);
		}
		
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maKieu"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		public QLTB.Entities.KieuSapXep GetByMaKieu(System.Int32 _maKieu)
		{
			// Start 0 and int.MaxValue read the whole result; the count is discarded.
			int count = -1;
			return GetByMaKieu(null, _maKieu, 0, int.MaxValue, out count);
			
		}
				
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maKieu"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public QLTB.Entities.KieuSapXep GetByMaKieu(System.Int32 _maKieu, int start, int pageLength)
		{
			// Untransacted paged lookup; the -1 is overwritten by the out argument and then
			// ignored.
			int count =  -1;
			return GetByMaKieu(null, _maKieu, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maKieu"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		public QLTB.Entities.KieuSapXep GetByMaKieu(TransactionManager transactionManager, System.Int32 _maKieu)
		{
			// Transacted lookup of all rows, count discarded.
			int count = -1;
			return GetByMaKieu(transactionManager, _maKieu, 0, int.MaxValue, out count);
			
		}
				
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maKieu"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public QLTB.Entities.KieuSapXep GetByMaKieu(TransactionManager transactionManager, System.Int32 _maKieu, int start, int pageLength)
		{
			// Keeps the caller's paging and drops the count.
			int count = -1;
			return GetByMaKieu(transactionManager, _maKieu, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maKieu"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter, total number of rows that match the filter criteria.</param>
		public QLTB.Entities.KieuSapXep GetByMaKieu(System.Int32 _maKieu, int start, int pageLength, out int count)
		{
			// Forwards with a null transaction manager.
			return GetByMaKieu(null, _maKieu, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets the row with the given primary key.
		/// </summary>
		/// <param name="_maKieu"> A <c>System.Int32</c> instance. Contains type specific filtering criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter, total number of rows that match the filter criteria.</param>
		public abstract QLTB.Entities.KieuSapXep GetByMaKieu(TransactionManager transactionManager, System.Int32 _maKieu, int start, int pageLength, out int count);
						
		#endregion
		
		#region Fill Collection

		/// <summary>
		/// Fills a TList of <c>KieuSapXep</c> from an <see cref="IDataReader"/>
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to fill the data from.</param> 
		/// <param name="rows">TList to fill.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>TList of <c>KieuSapXep</c>s.</returns>
		public static TList<KieuSapXep> Fill(IDataReader reader, TList<KieuSapXep> rows, int start, int pageLength)
		{
			// Provider settings are read once, so all rows in this call use the same tracking and
			// load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
				
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips start rows; a reader that ends early returns the list unchanged.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// Adds at most pageLength rows and stops early when the reader runs out.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// Stays null when the entity factory is off, and that null is stored as the
				// tracking key.
				string key = null;
				
				QLTB.Entities.KieuSapXep c = null;
				if (useEntityFactory)
				{
					// Tracking key is the type name plus the integer key in column 0, e.g.
					// "KieuSapXep|3".
					key = new System.Text.StringBuilder("KieuSapXep")
					.Append("|").Append((int)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<KieuSapXep>(
					key.ToString(), 
					"KieuSapXep",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					c = new QLTB.Entities.KieuSapXep();
				}
				
				// Overwrite when tracking is off, when the instance is new, when PreserveChanges
				// meets an unchanged entity, or when DiscardChanges meets a changed one.
				if (!enableEntityTracking ||
				c.EntityState == EntityState.Added ||
				(enableEntityTracking &&
				((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
				(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				)
				{
	
					// Events are muted during the load so setting the fields does not count as an
					// edit.
					c.SuppressEntityEvents = true;
					c.MaKieu = (System.Int32)reader[0];
					// TenKieu is cast with no DBNull check, so a NULL name throws
					// InvalidCastException.
					c.TenKieu = (System.String)reader[1];
					c.TrangThai = (System.Boolean)reader[2];
					c.EntityTrackingKey = key;
					// Makes the loaded values the unchanged baseline.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
	
				}
				// Added whether or not its fields were refreshed.
				rows.Add(c);
			}
			return rows;
		} // Fill
		
		#endregion
		
		#region RefreshEntity

		/// <summary>
		/// Refreshes the <see cref="KieuSapXep"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read the values from.</param> 
		public static void RefreshEntity(IDataReader reader, QLTB.Entities.KieuSapXep entity)
		{
		    // With no row, the entity is left untouched.
		    if (!reader.Read())
			    return;
		    
			// Positional columns: 0 MaKieu, 1 TenKieu, 2 TrangThai. No load-policy check is made,
			// so local edits are overwritten.
			entity.MaKieu = (System.Int32)reader[0];
			entity.TenKieu = (System.String)reader[1];
			entity.TrangThai = (System.Boolean)reader[2];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="KieuSapXep"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read the values from.</param> 
		public static void RefreshEntity(DataSet dataSet, QLTB.Entities.KieuSapXep entity)
		{
			// Only the first row of the first table is read; an empty table throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaKieu = (System.Int32)dataRow["MaKieu"];
			// No DBNull check, so a NULL TenKieu throws here too.
			entity.TenKieu = (System.String)dataRow["TenKieu"];
			entity.TrangThai = (System.Boolean)dataRow["TrangThai"];
			entity.AcceptChanges();
		}
		
		#endregion

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.KieuSapXep entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is silently ignored.
			if (entity == null)
				return;

			
			// Recursive loads are queued so all collections are fetched before any recursion
			// begins.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region PhongHocCollection
			
			// The room collection is re-fetched and replaced, and unsaved changes in it are
			// dropped.
			if (CanDeepLoad(entity, "List<PhongHoc>|PhongHocCollection", deepLoadType, innerList)) 
			{
				// Deep load child collections  - Call GetByMaKieu method passing deep = false
				entity.PhongHocCollection = DataRepository.PhongHocProvider.GetByMaKieu(transactionManager, entity.MaKieu);
					
				// An empty collection queues no recursion.
				if (deep && entity.PhongHocCollection.Count > 0)
				{
					deepHandles.Add("PhongHocCollection",  new KeyValuePair<Delegate, object>((DeepLoadHandle< QLTB.Entities.PhongHoc >) DataRepository.PhongHocProvider.DeepLoad,
						new object[] { transactionManager, entity.PhongHocCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			foreach(KeyValuePair<Delegate, object> handleSet in deepHandles.Values)
			{
				// Exceptions from the target arrive wrapped in TargetInvocationException.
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
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.KieuSapXep entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false with nothing saved.
			if (entity == null)
				return false;

			
			// Saved before the rooms so each room can take this entity's MaKieu.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			#region PhongHocCollection
			
			if (CanDeepSave(entity.PhongHocCollection, "List<PhongHoc>|PhongHocCollection", deepSaveType, innerList)) 
			{
				foreach(QLTB.Entities.PhongHoc child in entity.PhongHocCollection)
				{
					// A room linked to an arrangement-type object keeps that object's key;
					// otherwise it is tied to this entity.
					if(child.MaKieuSource != null)
					{
						child.MaKieu = child.MaKieuSource.MaKieu;
					}
					else
					{
						child.MaKieu = entity.MaKieu;
					}

				}
				// Also queued when the only changes are deletions.
				if (entity.PhongHocCollection.Count > 0 || entity.PhongHocCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("PhongHocCollection",  
						new KeyValuePair<Delegate, object>((DeepSaveHandle< QLTB.Entities.PhongHoc >) DataRepository.PhongHocProvider.DeepSave, 
						new object[] { transactionManager, entity.PhongHocCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion
			
			
			foreach(KeyValuePair<Delegate, object> handleSet in deepHandles.Values)
			{
			    handleSet.Key.DynamicInvoke((object[])handleSet.Value);
			} // foreach
			
			// A deleted entity is written only after its rooms are handled, so dependent rows go
			// first.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			deepHandles = null;
					
			// True once past the null check, whatever the saves returned.
			return true;
		}
		#endregion
	} // End of Class

	/// <summary>
	/// This class is the base class for any <see cref="KieuSapXepProviderBase"/> implementation.
	/// </summary>
	public abstract class KieuSapXepProviderBase : KieuSapXepProviderBaseCore
	{
	} // end class
} // end namespace
