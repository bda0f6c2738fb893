#region Using Directives
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PhanMemProviderBase"/> implementation.
	/// It exposes methods to retrieve, insert, update and delete items from the "PHANMEM" table that can be overriden by subclasses to provide additional or modified data access functionalities.
	///</summary>
	public abstract class PhanMemProviderBaseCore : EntityProviderBase<QLTB.Entities.PhanMem, QLTB.Entities.PhanMemKey>
	{		
		#region Get from Many To Many Relationship Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="PhanMem"/> class.</returns>
		public override QLTB.Entities.PhanMem Get(TransactionManager transactionManager, QLTB.Entities.PhanMemKey key, int start, int pageLength)
		{
			// Paging arguments are passed through, but the lookup is by primary key, so at most
			// one entity comes back.
			return GetByMaPhanMem(transactionManager, key.MaPhanMem, start, pageLength);
		}
		
		#endregion
		
		#region Delete Methods
		
		#region 1) Delete using PrimaryKey
		/// <summary>
		/// 	Deletes a record from the PHANMEM table through a PhanMem object using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The PhanMem primary key for the record.</param>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.PhanMemKey key)
		{
			return Delete(transactionManager, key.MaPhanMem);
		}
		
		
		/// <summary>
		/// 	Deletes a record from the PHANMEM table through a PhanMem object using a stored procedure.
		/// </summary>
		/// <param name="_maPhanMem">Primary Key.</param>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public bool Delete(int _maPhanMem)
		{
			return Delete(null, _maPhanMem);
		}
		
		/// <summary>
		/// 	Deletes a record from the PHANMEM table through a PhanMem object using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhanMem">Primary Key.</param>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _maPhanMem);
		

		#endregion
		
		#endregion
		
		#region Get By Index Functions
		
		#region GetByMaPhanMem
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MA_PHAN_MEM column.
		/// </summary>
		/// <param name="_maPhanMem"></param>
		/// <returns>Returns an instance of the <see cref="PhanMem"/> class.</returns>
		public QLTB.Entities.PhanMem GetByMaPhanMem(int _maPhanMem)
		{
			// The count output is discarded. The initial -1 only satisfies the out parameter.
			int count = -1;
			return GetByMaPhanMem(null,_maPhanMem, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MA_PHAN_MEM column.
		/// </summary>
		/// <param name="_maPhanMem"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="PhanMem"/> class.</returns>
		public QLTB.Entities.PhanMem GetByMaPhanMem(int _maPhanMem, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhanMem(null, _maPhanMem, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MA_PHAN_MEM column.
		/// </summary>
		/// <param name="_maPhanMem"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the <see cref="PhanMem"/> class.</returns>
		public QLTB.Entities.PhanMem GetByMaPhanMem(TransactionManager transactionManager, int _maPhanMem)
		{
			int count = -1;
			return GetByMaPhanMem(transactionManager, _maPhanMem, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MA_PHAN_MEM column.
		/// </summary>
		/// <param name="_maPhanMem"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the <see cref="PhanMem"/> class.</returns>
		public QLTB.Entities.PhanMem GetByMaPhanMem(TransactionManager transactionManager, int _maPhanMem, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhanMem(transactionManager, _maPhanMem, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MA_PHAN_MEM column.
		/// </summary>
		/// <param name="_maPhanMem"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="PhanMem"/> class.</returns>
		public QLTB.Entities.PhanMem GetByMaPhanMem(int _maPhanMem, int start, int pageLength, out int count)
		{
			return GetByMaPhanMem(null, _maPhanMem, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MA_PHAN_MEM column.
		/// </summary>
		/// <param name="_maPhanMem"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the <see cref="PhanMem"/> class.</returns>
		public abstract QLTB.Entities.PhanMem GetByMaPhanMem(TransactionManager transactionManager, int _maPhanMem, int start, int pageLength, out int count);
		
		#endregion
		
		#endregion

		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;PhanMem&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">DataReader to fill from.</param>
		/// <param name="rows">TList&lt;PhanMem&gt; to fill.</param>
		/// <param name="start">Record number within the datasource at which to start reading</param>
		/// <param name="pageLength">The number of records that are to be read</param>
		/// <returns>A <see cref="TList&lt;PhanMem&gt;"/></returns>
		public static TList<PhanMem> Fill(IDataReader reader, TList<PhanMem> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// With pageLength of int.MaxValue, as the overloads without paging pass, this reads to
			// the end of the reader.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
				
				PhanMem c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the first column's integer joined by a
					// pipe, so MaPhanMem 42 gives "PhanMem|42". The same key then returns the same
					// instance from EntityManager on later loads.
					key = new System.Text.StringBuilder("PhanMem")
					.Append("|").Append((System.Int32)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<PhanMem>(
					key.ToString(), // EntityTrackingKey
					"PhanMem",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new PhanMem();
				}
					
				// Rows already tracked are overwritten only when the load policy allows it:
				// PreserveChanges refills an entity only while it is Unchanged, so pending edits
				// survive, and DiscardChanges refills it only when it is not Unchanged. Untracked
				// or newly Added entities are always filled. Either way the entity is still added
				// to rows.
				if (!enableEntityTracking || c.EntityState == EntityState.Added || 
				(enableEntityTracking && 
				((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
				(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				)
				{
					// Events stay suppressed while columns are copied so that setting properties
					// raises no change notifications. AcceptChanges then marks the entity
					// Unchanged, so freshly loaded values do not count as edits.
					c.SuppressEntityEvents = true;
					// Column positions are fixed: 0 is the key and 1 to 4 are the nullable
					// strings. A change to the column order in the result set breaks this mapping
					// without any error until a cast fails.
					c.MaPhanMem = (System.Int32)reader[0];
					c.TenPhanMem = (reader.IsDBNull(1)) ? null : (System.String)reader[1];
					c.DungLuong = (reader.IsDBNull(2)) ? null : (System.String)reader[2];
					c.DuongDan = (reader.IsDBNull(3)) ? null : (System.String)reader[3];
					c.GhiChu = (reader.IsDBNull(4)) ? null : (System.String)reader[4];
					// When the entity factory is off, key stays null and the entity gets no
					// tracking key.
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		
		
		
		/// <summary>
		/// Refreshes the <see cref="PhanMem"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object to fill the entity from.</param>
		/// <param name="entity">A <see cref="PhanMem"/> object.</param>
		public static void RefreshEntity(IDataReader reader, PhanMem entity)
		{
			// An empty reader leaves the entity untouched and reports nothing to the caller.
			if (!reader.Read()) return;
			
            entity.MaPhanMem = (System.Int32)reader[0];
			entity.TenPhanMem = (reader.IsDBNull(1))?null:(System.String)reader[1];
			entity.DungLuong = (reader.IsDBNull(2))?null:(System.String)reader[2];
			entity.DuongDan = (reader.IsDBNull(3))?null:(System.String)reader[3];
			entity.GhiChu = (reader.IsDBNull(4))?null:(System.String)reader[4];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PhanMem"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object to fill the entity from.</param>
		/// <param name="entity">A <see cref="PhanMem"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, PhanMem entity)
		{
			// Only the first row of the first table is used, and an empty table throws here.
			// Unlike the reader overload, this one maps columns by name.
			DataRow row = dataSet.Tables[0].Rows[0];
			entity.MaPhanMem = (System.Int32)row["MaPhanMem"];
			entity.TenPhanMem = Convert.IsDBNull(row["TenPhanMem"]) ? null : (System.String)row["TenPhanMem"];
			entity.DungLuong = Convert.IsDBNull(row["DungLuong"]) ? null : (System.String)row["DungLuong"];
			entity.DuongDan = Convert.IsDBNull(row["DuongDan"]) ? null : (System.String)row["DuongDan"];
			entity.GhiChu = Convert.IsDBNull(row["GhiChu"]) ? null : (System.String)row["GhiChu"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Level Deep.
		/// Children that are of type EntityBase is refered to another Entity and not 
		/// the child list of the entity.
		/// </summary>
		/// <remarks>This method recurses through all levels of the object.</remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to be used.</param>
		/// <param name="entity">The <see cref="IEntity"/> object to load.</param>
		/// <param name="deep">Boolean. If set to true the call is recursive through all levels, if set to false, it is a shallow save, 1 level deep.</param>
		/// <param name="deepLoadType">A <see cref="DeepLoad"/> object used to deep load <see cref="IEntity"/>.</param>
		/// <param name="childTypes">System.Type[] Array that defines which child Property Types includes/excludes as we navigate the object model.</param>
		/// <param name="innerList">A collection of already visited child objects used to prevent go in to an endless loop in an bidirectional object model.</param>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.PhanMem entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return;
			}
			
			#region PhongHocPhanMemCollection
			Dictionary<string, KeyValuePair<Delegate, object>> 
			PhongHocPhanMemCollection = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			// The string names the child collection property. CanDeepLoad uses it with
			// deepLoadType and innerList to decide inclusion and to avoid revisiting the same
			// graph.
			if (CanDeepLoad(entity, "List<PhongHocPhanMem>|PhongHocPhanMemCollection", deepLoadType, innerList))
			{
				entity.PhongHocPhanMemCollection = DataRepository.PhongHocPhanMemProvider.GetByMaPhanMem(transactionManager, entity.MaPhanMem);

				if (deep && entity.PhongHocPhanMemCollection.Count > 0)
				{
					// The recursive load is queued rather than run here, and only when deep is set
					// and there are children to descend into.
					PhongHocPhanMemCollection.Add("PhongHocPhanMemCollection", new KeyValuePair<Delegate, object>((DeepLoadHandle<QLTB.Entities.PhongHocPhanMem>) DataRepository.PhongHocPhanMemProvider.DeepLoad, new object[] { transactionManager, entity.PhongHocPhanMemCollection, deep, deepLoadType, childTypes, innerList }));
				}
			}
			#endregion 
			
			//sync dispatch (tx friendly)
			foreach (KeyValuePair<Delegate, object> del in PhongHocPhanMemCollection.Values)
			{
				del.Key.DynamicInvoke(del.Value as object[]);										
			}

			PhongHocPhanMemCollection = null;
		}
			
		/// <summary>
		/// Deep Save the entire object graph of the PhanMem object with criteria based of the child
		/// property collections only N Level Deep.
		/// </summary>
		/// <remarks>This method recurses through all levels of the object.</remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to be used.</param>
		/// <param name="entity"><see cref="QLTB.Entities.PhanMem"/> instance</param>
		/// <param name="deepSaveType">A <see cref="DeepSave"/> object used to deep save <see cref="IEntity"/>.</param>
		/// <param name="childTypes">System.Type[] Array that defines which child Property Types includes/excludes as we navigate the object model.</param>
		/// <param name="innerList">A collection of already visited child objects used to prevent go in to an endless loop in an bidirectional object model.</param>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.PhanMem entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}
			
			bool result = true;
			// Saving comes before the children so that an inserted parent has its MaPhanMem before
			// the links copy it. A deleted parent is saved only after its children, at the end.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
			
			#region List<PhongHocPhanMem>
			Dictionary<string, KeyValuePair<Delegate, object>> 
			PhongHocPhanMemCollection = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			if (CanDeepSave(entity.PhongHocPhanMemCollection, "List<PhongHocPhanMem>|PhongHocPhanMemCollection", deepSaveType, innerList)) 
			{
				foreach(PhongHocPhanMem child in entity.PhongHocPhanMemCollection)
				{
					// A child that points at a source entity takes that entity's key. Otherwise it
					// takes this parent's key, so each link refers to a saved row.
					if(child.MaPhanMemSource != null)
					{
						child.MaPhanMem = child.MaPhanMemSource.MaPhanMem;
					}
					else
					{
						child.MaPhanMem = entity.MaPhanMem;
					}

				}
				// The child save is queued even when every link was removed, so deletions in
				// DeletedItems are still written.
				if (entity.PhongHocPhanMemCollection.Count > 0 || entity.PhongHocPhanMemCollection.DeletedItems.Count > 0)
				{
					PhongHocPhanMemCollection.Add("PhongHocPhanMemCollection", new KeyValuePair<Delegate, object>((DeepSaveHandle< PhongHocPhanMem >) DataRepository.PhongHocPhanMemProvider.DeepSave, new object[] { transactionManager, entity.PhongHocPhanMemCollection, deepSaveType, childTypes, innerList }));
				}
			}
			#endregion 
			
			//sync dispatch (tx friendly)
			foreach (KeyValuePair<Delegate, object> del in PhongHocPhanMemCollection.Values)
			{
				del.Key.DynamicInvoke(del.Value as object[]);										
			}

			
			// Deleting the parent last lets the link rows go first, which keeps rows that
			// reference this key from blocking the delete.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			
				PhongHocPhanMemCollection = null;			
				// result is never changed after it is set, so any save that fails will have thrown
				// instead of returning false.
				return result;
		}
				
		#endregion 
	} // end class
	
	#region PhanMemProviderBase
	
	///<summary>
	/// This class is the base class for any <see cref="PhanMemProviderBase"/> implementation.
	/// It exposes methods to retrieve, insert, update and delete items from the "PHANMEM" table that can be overriden by subclasses to provide additional or modified data access functionalities.
	///</summary>
	public abstract class PhanMemProviderBase : PhanMemProviderBaseCore
	{
		
	} // end class
	#endregion
	
} // end namespace
