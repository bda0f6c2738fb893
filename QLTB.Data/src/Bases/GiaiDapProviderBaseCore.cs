#region Using Directives
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Text;
using QLTB.Entities;
using QLTB.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Xml.Serialization;
#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class represent the base class for .
	///</summary>
	public abstract class GiaiDapProviderBaseCore : EntityProviderBase<QLTB.Entities.GiaiDap, QLTB.Entities.GiaiDapKey>
	{	
		#region "Delete Methods"
		/// <summary>
		/// The composite key is reduced to its single MaLienHe field.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.GiaiDapKey key)
		{
			return Delete(transactionManager, key.MaLienHe);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// There is a unique index on this method signature.
		/// Deletes based on the primary key(s) of the QLTB.Entities.GiaiDap object specified.
		/// </remarks>
		/// <param name="_maLienHe"></param>
		public bool Delete(int _maLienHe)
		{
			// A null transaction manager is passed in place of a transaction.
			return Delete(null, _maLienHe);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// There is a unique index on this method signature.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLienHe"></param>
		/// <remarks>Deletes based on the primary key(s) of the QLTB.Entities.GiaiDap object specified.</remarks>
		public abstract bool Delete(TransactionManager transactionManager, int _maLienHe);
		#endregion "Delete Methods"
		
		#region Get By Index Functions
			
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap index.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.GiaiDap objects.</returns>
		public QLTB.Entities.TList<GiaiDap> GetByMaCanBo(string _maCanBo)
		{
			// count only satisfies the out parameter, and its value is discarded.
			int count = -1;
			return GetByMaCanBo(_maCanBo, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap index.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of QLTB.Entities.GiaiDap objects.</returns>
		public QLTB.Entities.TList<GiaiDap> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo)
		{
			int count = -1;
			// The whole result is requested: the read starts at row 0 and runs to the end.
			return GetByMaCanBo(transactionManager, _maCanBo, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap index.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a typed collection of QLTB.Entities.GiaiDap objects.</returns>
		public QLTB.Entities.TList<GiaiDap> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength)
		{
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap index.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a typed collection of QLTB.Entities.GiaiDap objects.</returns>
		public QLTB.Entities.TList<GiaiDap> GetByMaCanBo(string _maCanBo, int start, int pageLength)
		{
			int count =  -1;
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap index.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.GiaiDap objects.</returns>
		public QLTB.Entities.TList<GiaiDap> GetByMaCanBo(string _maCanBo, int start, int pageLength, out int count)
		{
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.GiaiDap objects.</returns>
		public abstract QLTB.Entities.TList<GiaiDap> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count);
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns an instance of the <see cref="QLTB.Entities.GiaiDap"/> class.</returns>
		public override QLTB.Entities.GiaiDap Get(TransactionManager transactionManager, QLTB.Entities.GiaiDapKey key, int start, int pageLength)
		{
			// A lookup by key runs through the MaLienHe index lookup, with paging passed along
			// unchanged.
			return GetByMaLienHe(transactionManager, key.MaLienHe, start, pageLength);
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap_1 index.
		/// </summary>
		/// <param name="_maLienHe"></param>
		/// <returns>Returns an instance of the <see cref="QLTB.Entities.GiaiDap"/> class.</returns>
		public QLTB.Entities.GiaiDap GetByMaLienHe(int _maLienHe)
		{
			int count = -1;
			// There is no transaction, and the single lookup covers the full range.
			return GetByMaLienHe(null,_maLienHe, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap_1 index.
		/// </summary>
		/// <param name="_maLienHe"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns an instance of the <see cref="QLTB.Entities.GiaiDap"/> class.</returns>
		public QLTB.Entities.GiaiDap GetByMaLienHe(int _maLienHe, int start, int pageLength)
		{
			int count =  -1;
			return GetByMaLienHe(null, _maLienHe, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLienHe"></param>
		/// <returns>Returns an instance of the <see cref="QLTB.Entities.GiaiDap"/> class.</returns>
		public QLTB.Entities.GiaiDap GetByMaLienHe(TransactionManager transactionManager, int _maLienHe)
		{
			int count = -1;
			return GetByMaLienHe(transactionManager, _maLienHe, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLienHe"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns an instance of the <see cref="QLTB.Entities.GiaiDap"/> class.</returns>
		public QLTB.Entities.GiaiDap GetByMaLienHe(TransactionManager transactionManager, int _maLienHe, int start, int pageLength)
		{
			int count = -1;
			return GetByMaLienHe(transactionManager, _maLienHe, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap_1 index.
		/// </summary>
		/// <param name="_maLienHe"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="QLTB.Entities.GiaiDap"/> class.</returns>
		public QLTB.Entities.GiaiDap GetByMaLienHe(int _maLienHe, int start, int pageLength, out int count)
		{
			// The total count from the data source is returned through count.
			return GetByMaLienHe(null, _maLienHe, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Index key PK_GiaiDap_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLienHe"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="QLTB.Entities.GiaiDap"/> class.</returns>
		public abstract QLTB.Entities.GiaiDap GetByMaLienHe(TransactionManager transactionManager, int _maLienHe, int start, int pageLength, out int count);
		
		#endregion
		
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;GiaiDap&gt; From a passed in <see cref="IDataReader"/> with at least the following fields <code>[MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat]</code>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> with at least the following fields <code>[MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat]</code></param>
		/// <param name="rows">The <see cref="TList&lt;GiaiDap&gt;"/> to fill data into</param>
		/// <param name="start">Row number from which to begin retrieval</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <remarks>This function can be overridden in a partial class.</remarks>
		public static TList<GiaiDap> Fill(IDataReader reader, TList<QLTB.Entities.GiaiDap> rows, int start, int pageLength)
		{
            NetTiersProvider currentProvider = DataRepository.Provider;

            // Provider settings are read once, so every row in one call is built under the same
            // factory, tracking and load policy.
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
			// A pageLength of int.MaxValue, as the shorter overloads pass, reads to the end of the
			// reader. A shorter result simply ends the loop.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// The key stays null when the entity factory is off, and that null is what gets
				// stored in EntityTrackingKey.
				string key = null;
	
				QLTB.Entities.GiaiDap c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("GiaiDap")
					.Append("|").Append((System.Int32)reader[((int)GiaiDapColumn.MaLienHe - 1)]).ToString();
					c = QLTB.Entities.EntityManager.LocateOrCreate<GiaiDap>(
					key.ToString(), // EntityTrackingKey 
					"GiaiDap",	//Creational Type
					entityCreationFactoryType,	//Factory used to create entity
					enableEntityTracking); 				//replace enableEntityTracking with false to not track entities at all 					
				}
				else
				{
					c = new QLTB.Entities.GiaiDap();
				}
				
				// Fields are overwritten only when tracking is off, when the instance is newly
				// added, when PreserveChanges meets an Unchanged entity, or when DiscardChanges
				// meets a changed one. Otherwise the tracked instance keeps its pending edits, but
				// it is still added to rows.
				if (!enableEntityTracking || 
					c.EntityState == EntityState.Added || 
					(enableEntityTracking && (currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged || currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)))
				{
					// Events are suppressed while the fields are set, and AcceptChanges then marks
					// the entity Unchanged, so loaded values are not reported as user edits.
					c.SuppressEntityEvents = true;
					c.MaLienHe = (System.Int32)reader[((int)GiaiDapColumn.MaLienHe - 1)];
					c.NoiDung = (reader.IsDBNull(((int)GiaiDapColumn.NoiDung - 1)))?null:(System.String)reader[((int)GiaiDapColumn.NoiDung - 1)];
					c.MaCanBo = (reader.IsDBNull(((int)GiaiDapColumn.MaCanBo - 1)))?null:(System.String)reader[((int)GiaiDapColumn.MaCanBo - 1)];
					// This is a direct cast with no DBNull check, so a null NgayCapNhat throws
					// InvalidCastException. The same holds for MaLienHe.
					c.NgayCapNhat = (System.DateTime)reader[((int)GiaiDapColumn.NgayCapNhat - 1)];
					c.EntityTrackingKey = key;
					// Only rows that passed the check above are marked Unchanged here.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Every row read is added, whether or not its fields were overwritten.
				rows.Add(c);
			}
			return rows;
		}
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.GiaiDap"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to load data from</param>
		/// <param name="entity">The <see cref="QLTB.Entities.GiaiDap"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, QLTB.Entities.GiaiDap entity)
		{
			// Only the first row is used. With no row the entity is left untouched and
			// AcceptChanges is not called.
			if (!reader.Read())
				return;
			
			entity.MaLienHe = (System.Int32)reader[((int)GiaiDapColumn.MaLienHe - 1)];
			entity.NoiDung = (reader.IsDBNull(((int)GiaiDapColumn.NoiDung - 1)))?null:(System.String)reader[((int)GiaiDapColumn.NoiDung - 1)];
			entity.MaCanBo = (reader.IsDBNull(((int)GiaiDapColumn.MaCanBo - 1)))?null:(System.String)reader[((int)GiaiDapColumn.MaCanBo - 1)];
			entity.NgayCapNhat = (System.DateTime)reader[((int)GiaiDapColumn.NgayCapNhat - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.GiaiDap"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> to load data from</param>
		/// <param name="entity">The <see cref="QLTB.Entities.GiaiDap"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, QLTB.Entities.GiaiDap entity)
		{
			// At least one table with one row is required, or indexing throws. Columns are read by
			// name here, not by ordinal.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaLienHe = (System.Int32)dataRow["MaLienHe"];
			entity.NoiDung = Convert.IsDBNull(dataRow["NoiDung"]) ? null : (System.String)dataRow["NoiDung"];
			entity.MaCanBo = Convert.IsDBNull(dataRow["MaCanBo"]) ? null : (System.String)dataRow["MaCanBo"];
			entity.NgayCapNhat = (System.DateTime)dataRow["NgayCapNhat"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
        /// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
        /// <param name="entity">The <see cref="QLTB.Entities.GiaiDap"/> object to load.</param>
        /// <param name="deep">Boolean. If set to <c>true</c> a full deep load will be done.
		/// If set to <c>false</c> only the immediate child collections will be loaded.</param>
        /// <param name="deepLoadType">Type of deep load this can be:
		/// 	DeepLoadType.IncludeChildren, 
		///		DeepLoadType.ExcludeChildren.</param>
        /// <param name="childTypes">
        /// <see cref="System.Type"/> Array of Types that allows you to specify 
        /// which child members to include or exclude from loading. If you 
        /// specify more than one type also specify whether you wish to <see cref="QLTB.Entities.GiaiDap"/> not to load.</param>
        public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.GiaiDap entity, bool deep, DeepLoadType deepLoadType, 
		#region Derived Property Arrays
		#region GiaiDapChildEntityTypes	
		
		Type[] childTypes,
		#endregion GiaiDapChildEntityTypes
		
		#endregion Derived Property Arrays
		DeepSession innerList)
        {
			if (entity == null)
				return;
			
			#region CanBoSource	
			// The source is loaded only when CanDeepLoad allows the "CanBo|MaCanBoSource" path and
			// no source is set yet. An existing reference is kept.
			if (CanDeepLoad(entity, "CanBo|MaCanBoSource", deepLoadType, innerList) 
				&& entity.MaCanBoSource == null)	
			{
				object[] pkItems = new object[1];
				// A null MaCanBo is looked up as an empty string, both in the tracking cache and
				// in the database.
				pkItems[0] = entity.MaCanBo ?? string.Empty;
						
				// The tracked instance is used first, so an entity already in memory is shared
				// rather than loaded again.
				QLTB.Entities.CanBo tmpEntity = EntityManager.LocateEntity<QLTB.Entities.CanBo>(EntityLocator.ConstructKeyFromPkItems(typeof(QLTB.Entities.CanBo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaCanBoSource = tmpEntity;
				else
					entity.MaCanBoSource = DataRepository.CanBoProvider.GetByMaCanBo(transactionManager, entity.MaCanBo ?? string.Empty);
				
				if (deep && entity.MaCanBoSource != null)
				{
					// Children are skipped while the related CanBo is deep loaded, and the flag is
					// reset afterwards so later sources in this method still follow their own
					// rules.
					innerList.SkipChildren = true;
					
					DataRepository.CanBoProvider.DeepLoad(transactionManager, entity.MaCanBoSource, 
						deep, 
						deepLoadType, 
						childTypes, 
						innerList 
					);
					
					innerList.SkipChildren = false;
				}
							
			}
			#endregion 
			
			#region LienHeSource	
			// This follows the same rule as CanBoSource, keyed by MaLienHe. Since MaLienHe is an
			// int, it needs no null substitute.
			if (CanDeepLoad(entity, "LienHe|MaLienHeSource", deepLoadType, innerList) 
				&& entity.MaLienHeSource == null)	
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaLienHe;
						
				QLTB.Entities.LienHe tmpEntity = EntityManager.LocateEntity<QLTB.Entities.LienHe>(EntityLocator.ConstructKeyFromPkItems(typeof(QLTB.Entities.LienHe), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaLienHeSource = tmpEntity;
				else
					entity.MaLienHeSource = DataRepository.LienHeProvider.GetByMaLienHe(transactionManager, entity.MaLienHe);
				
				if (deep && entity.MaLienHeSource != null)
				{
					// Children are skipped during the nested LienHe deep load and restored after
					// it.
					innerList.SkipChildren = true;
					
					DataRepository.LienHeProvider.DeepLoad(transactionManager, entity.MaLienHeSource, 
						deep, 
						deepLoadType, 
						childTypes, 
						innerList 
					);
					
					innerList.SkipChildren = false;
				}
							
			}
			#endregion 
			
			#region Custom Deep Load Collections
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate, object>>();
				
			// The dictionary was just created, so this loop runs only for entries added between
			// creation and here.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
            {
					pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			
			#endregion
		}

       
        /// <summary>
        /// Deep Save the entire object graph of the QLTB.Entities.GiaiDap object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
        /// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.
		/// </remarks>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="entity">QLTB.Entities.GiaiDap object to save.</param>
        /// <param name="deepSaveType">Type of deep save this can be:
		/// 	DeepSaveType.IncludeChildren, 
		///		DeepSaveType.ExcludeChildren.</param>
        /// <param name="childTypes">
        /// <see cref="System.Type"/> Array of Types that allows you to specify 
        /// which child members to include or exclude from saving. If you 
        /// specify more than one type also specify whether you wish to <see cref="QLTB.Entities.GiaiDap"/> not to save.</param>
        public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.GiaiDap entity, DeepSaveType deepSaveType, 
		#region Derived Property Arrays
		#region GiaiDapChildEntityTypes	
		
		Type[] childTypes,
		#endregion GiaiDapChildEntityTypes
		
		#endregion Derived Property Arrays
		DeepSession innerList)
        {
			// A null entity saves nothing and reports false.
			if (entity == null)
				return false;
			
			#region CanBoSource	
			// The parent CanBo is saved before the root entity so that its key exists first. That
			// key is then copied into MaCanBo, so the root is saved with the value the parent
			// ended up with.
			if (CanDeepSave(entity, "CanBo|MaCanBoSource", deepSaveType, innerList) 
				&& entity.MaCanBoSource != null)
			{
				DataRepository.CanBoProvider.Save(transactionManager, entity.MaCanBoSource);
				entity.MaCanBo = entity.MaCanBoSource.MaCanBo;
			}
			#endregion 
			
			#region LienHeSource	
			// LienHe is saved first and its key is copied into MaLienHe. Both fields feed the key
			// of this row.
			if (CanDeepSave(entity, "LienHe|MaLienHeSource", deepSaveType, innerList) 
				&& entity.MaLienHeSource != null)
			{
				DataRepository.LienHeProvider.Save(transactionManager, entity.MaLienHeSource);
				entity.MaLienHe = entity.MaLienHeSource.MaLienHe;
			}
			#endregion 
			
			#region Save Root Entity through Provider
			// A root entity that is not deleted is saved before the custom collections. A deleted
			// one waits for the later save below, after the collections have run.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			#endregion 
			
			#region Custom Deep Save Collections
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
            {
					pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			
			#endregion
			
			#region Save Root Entity through Provider, if not already saved
			// The delete is issued last, so everything saved earlier in this method goes first.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			#endregion 
			// true is returned once the steps above have run. It does not reflect whether the
			// deleted or skipped branches saved anything.
			return true;
        }

		#endregion
				
	} // end class
	#region GiaiDapSortBuilder
	
	/// <summary>
	/// Class that derives from <see cref="SqlSortBuilder&lt;GiaiDapColumn&gt;"/> and
	/// is intended to simplify sorting on this kind of entity.
	/// </summary>
	[CLSCompliant(true)]	
	public class GiaiDapSortBuilder : SqlSortBuilder<GiaiDapColumn>
	{
	}
	
	#endregion GiaiDapSortBuilder
} // end namespace
