using System;
using System.Data;
using System.Collections.Generic;

using QLTB.Entities;


namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="LoaiTinhTrangProviderBase"/> implementation.
	/// It exposes CRUD methods, in addition to select methods based on available indexes and Views.
	/// All <c>Get*</c> and <c>Find*</c> methods are implemented as wrappers to corresponding <c>GetByPrimaryKey</c> methods.
	/// Please use the factory class <see cref="DataRepository"/> to obtain a reference to any provider instance.
	///</summary>
	public abstract partial class LoaiTinhTrangProviderBaseCore : EntityProviderBase<QLTB.Entities.LoaiTinhTrang, QLTB.Entities.LoaiTinhTrangKey>
	{
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, LoaiTinhTrangKey key)
		{
			// Unwraps the composite key to its single integer column so both delete overloads end
			// in the same abstract implementation.
			return Delete(transactionManager, key.MaLoaiTinhTrang);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_maLoaiTinhTrang">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _maLoaiTinhTrang)
		{
			// A null transaction manager means the delete runs outside any caller-supplied
			// transaction.
			return Delete(null, _maLoaiTinhTrang);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLoaiTinhTrang">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _maLoaiTinhTrang);
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override LoaiTinhTrang Get(TransactionManager transactionManager, LoaiTinhTrangKey key, int start, int pageLength)
		{
			// Paging arguments pass straight through even though a primary-key lookup yields at
			// most one entity.
			return GetByMaLoaiTinhTrang(transactionManager, key.MaLoaiTinhTrang, start, pageLength);
		}
		

		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LoaiTinh__62077D255629CD9C</c> index.
		/// </summary>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LoaiTinhTrang"/> class.</returns>
		public QLTB.Entities.LoaiTinhTrang GetByMaLoaiTinhTrang(int _maLoaiTinhTrang)
		{
			int count = -1;
			// Start 0 with int.MaxValue as the page length means no paging limit; the row count is
			// thrown away.
			return GetByMaLoaiTinhTrang(null,_maLoaiTinhTrang, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LoaiTinh__62077D255629CD9C</c> index.
		/// </summary>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LoaiTinhTrang"/> class.</returns>
		public QLTB.Entities.LoaiTinhTrang GetByMaLoaiTinhTrang(int _maLoaiTinhTrang, int start, int pageLength)
		{
			int count = -1;
			return GetByMaLoaiTinhTrang(null, _maLoaiTinhTrang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LoaiTinh__62077D255629CD9C</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LoaiTinhTrang"/> class.</returns>
		public QLTB.Entities.LoaiTinhTrang GetByMaLoaiTinhTrang(TransactionManager transactionManager, int _maLoaiTinhTrang)
		{
			int count = -1;
			return GetByMaLoaiTinhTrang(transactionManager, _maLoaiTinhTrang, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LoaiTinh__62077D255629CD9C</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LoaiTinhTrang"/> class.</returns>
		public QLTB.Entities.LoaiTinhTrang GetByMaLoaiTinhTrang(TransactionManager transactionManager, int _maLoaiTinhTrang, int start, int pageLength)
		{
			int count = -1;
			return GetByMaLoaiTinhTrang(transactionManager, _maLoaiTinhTrang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LoaiTinh__62077D255629CD9C</c> index.
		/// </summary>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LoaiTinhTrang"/> class.</returns>
		public QLTB.Entities.LoaiTinhTrang GetByMaLoaiTinhTrang(int _maLoaiTinhTrang, int start, int pageLength, out int count)
		{
			return GetByMaLoaiTinhTrang(null, _maLoaiTinhTrang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LoaiTinh__62077D255629CD9C</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LoaiTinhTrang"/> class.</returns>
		public abstract QLTB.Entities.LoaiTinhTrang GetByMaLoaiTinhTrang(TransactionManager transactionManager, int _maLoaiTinhTrang, int start, int pageLength, out int count);
		
		#endregion

		#region Fill Methods
		
		/// <summary>
		/// Fills a <see cref="TList{LoaiTinhTrang}"/> from a <see cref="DataSet"/> instance.
		/// </summary>
		/// <param name="reader">The original <see cref="IDataReader"/> instance.</param>
		/// <param name="rows">The list of <c>LoaiTinhTrang</c> objects.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns the <see cref="TList{LoaiTinhTrang}"/> instance.</returns>
		public static TList<LoaiTinhTrang> Fill(IDataReader reader, TList<LoaiTinhTrang> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop so every row in this fill uses the
			// same factory, tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows; if the reader runs out first, the list comes back
				// unchanged rather than partly filled.
				if (!reader.Read())
					return rows; // not enough rows, just return	
			}		
			for (int i = 0; i < pageLength; i++)
			{
				// A short final page is normal: the loop stops at the reader's end without error.
				if (!reader.Read())
					break; // we are done
				string key = null;
				LoaiTinhTrang c = null;

				if(useEntityFactory)
				{
					// Tracking key has the form "LoaiTinhTrang|<id>", e.g. id 7 gives
					// "LoaiTinhTrang|7", so the entity manager can return one shared instance per
					// row.
					key = new System.Text.StringBuilder("LoaiTinhTrang")
					.Append("|").Append((System.Int32)reader[(int)LoaiTinhTrangColumn.MaLoaiTinhTrang - 1])
					.ToString();
					c = EntityManager.LocateOrCreate<LoaiTinhTrang>(
					key.ToString(),
					"LoaiTinhTrang",
					entityCreationFactoryType,
					enableEntityTracking);
					
				}
				else
				{
					c = new LoaiTinhTrang();
				}
				
				// Overwrites fields only for an untracked entity, a newly added one, or one whose
				// state the load policy allows replacing; otherwise a tracked entity keeps its
				// in-memory values and is still added to the list.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
					((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)))
				{
					// Events are suppressed while columns are copied so each assignment raises no
					// change notification; they must be re-enabled afterwards.
					c.SuppressEntityEvents = true;
					c.MaLoaiTinhTrang = (System.Int32)reader[(int)LoaiTinhTrangColumn.MaLoaiTinhTrang - 1];
					// A database NULL name becomes a null string; a direct cast of DBNull would
					// throw.
					c.TenLoaiTinhTrang = (reader.IsDBNull(((int)LoaiTinhTrangColumn.TenLoaiTinhTrang - 1)))?null:(System.String)reader[(int)LoaiTinhTrangColumn.TenLoaiTinhTrang - 1];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the unchanged baseline so they are not
					// later saved as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not its fields were overwritten above.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="LoaiTinhTrang"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> containing the data.</param>
		/// <param name="entity">The <see cref="LoaiTinhTrang"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, LoaiTinhTrang entity)
		{
			// An empty reader leaves the entity untouched and raises no error.
			if (!reader.Read())
				return;
			
			entity.MaLoaiTinhTrang = (System.Int32)reader[(int)LoaiTinhTrangColumn.MaLoaiTinhTrang - 1];
			entity.TenLoaiTinhTrang = (reader.IsDBNull(((int)LoaiTinhTrangColumn.TenLoaiTinhTrang - 1)))?null:(System.String)reader[(int)LoaiTinhTrangColumn.TenLoaiTinhTrang - 1];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="LoaiTinhTrang"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> containing the data.</param>
		/// <param name="entity">The <see cref="LoaiTinhTrang"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, LoaiTinhTrang entity)
		{
			// Expects at least one table with at least one row; an empty data set throws here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaLoaiTinhTrang = (System.Int32)dataRow["MaLoaiTinhTrang"];
			entity.TenLoaiTinhTrang = Convert.IsDBNull(dataRow["TenLoaiTinhTrang"]) ? null : (System.String)dataRow["TenLoaiTinhTrang"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collection only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// This method should be overriden in the base class.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="QLTB.Entities.LoaiTinhTrang"/> object to load.</param>
		/// <param name="deep">Boolean. True if deep loading the object graph. False if only loading a single instance.</param>
		/// <param name="deepLoadType">Type of deepload method to use. DeepLoad, Shallow or EntityType Safe DeepLoad</param>
		/// <param name="childTypes">Type of child objects to include when deeply loading. This will let you deep load selectively.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.LoaiTinhTrang entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if(entity == null)
				return;

			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<HoatDongSuaChua>
			// The child collection loads only when the deep-load type and session allow this
			// relation, which keeps recursion through the graph bounded.
			if (CanDeepLoad(entity, "List<HoatDongSuaChua>|HoatDongSuaChuaCollection", deepLoadType, innerList))
			{
				entity.HoatDongSuaChuaCollection = DataRepository.HoatDongSuaChuaProvider.GetByMaLoaiTinhTrang(transactionManager, entity.MaLoaiTinhTrang);

				if (deep && entity.HoatDongSuaChuaCollection.Count > 0)
				{
					// Recursion into the children is deferred until every local relation of this
					// entity is loaded.
					deepHandles.Add("HoatDongSuaChuaCollection", new KeyValuePair<Delegate, object>((DeepLoadHandle<HoatDongSuaChua>) DataRepository.HoatDongSuaChuaProvider.DeepLoad,
						new object[] { transactionManager, entity.HoatDongSuaChuaCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the QLTB.Entities.LoaiTinhTrang object with criteria based of the child 
		/// property collection only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.
		/// </remarks>
		///<param name="transactionManager">The transaction.</param> 
		/// <param name="entity">QLTB.Entities.LoaiTinhTrang</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method to use.</param>
		/// <param name="childTypes">The types of the child objects to save deeply.</param>
		/// <param name="innerList">A hashtable of child types for easy access.</param>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.LoaiTinhTrang entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if(entity == null)
				return false;
			
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
				
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<HoatDongSuaChua>
			// Each child's foreign key is set before the children are saved, so children without
			// their own status-type source point to this entity.
			if (CanDeepSave(entity.HoatDongSuaChuaCollection, "List<HoatDongSuaChua>|HoatDongSuaChuaCollection", deepSaveType, innerList)) 
			{

				// Update all the settable properties
				foreach(HoatDongSuaChua obj in entity.HoatDongSuaChuaCollection)
				{
					// A child that carries its own related source keeps that source's key instead
					// of the parent's.
					if(obj.MaLoaiTinhTrangSource != null)
					{
						obj.MaLoaiTinhTrang = obj.MaLoaiTinhTrangSource.MaLoaiTinhTrang;
					}
					else
					{
						obj.MaLoaiTinhTrang = entity.MaLoaiTinhTrang;
					}
				}


				// Runs even when the list is empty but has deleted items, so child deletions are
				// still saved.
				if (entity.HoatDongSuaChuaCollection.Count > 0 || entity.HoatDongSuaChuaCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("HoatDongSuaChuaCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle<HoatDongSuaChua>) DataRepository.HoatDongSuaChuaProvider.DeepSave,
						new object[] { transactionManager, entity.HoatDongSuaChuaCollection, deepSaveType, childTypes, innerList }
						)
					);
				}
			}
			#endregion	
	
			// Child saves run after the parent save so that a new parent's key is assigned before
			// the children are saved.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			// Save it again to commit child relationships
			if (entity.IsDeleted)
				Save(transactionManager, entity);	
				
			deepHandles = null;
			return true;			
		}
		#endregion
			
	} // End Class
	
	#region LoaiTinhTrangFilterBuilder

	/// <summary>
	/// Class that is used to contruct filters to be used in any of the "Find" methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class LoaiTinhTrangFilterBuilder : SqlFilterBuilder<LoaiTinhTrangColumn>
	{
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the LoaiTinhTrangFilterBuilder class.
		/// </summary>
		public LoaiTinhTrangFilterBuilder() : base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the LoaiTinhTrangFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public LoaiTinhTrangFilterBuilder (bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the LoaiTinhTrangFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public LoaiTinhTrangFilterBuilder (bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}	
	#endregion	
	}
	#endregion
	
	#region LoaiTinhTrangParameterBuilder
	
	/// <summary>
	/// Class that is used to contruct parameterized filters to be used in any of the "Find" methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class LoaiTinhTrangParameterBuilder : ParameterizedSqlFilterBuilder<LoaiTinhTrangColumn>
	{
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the LoaiTinhTrangParameterBuilder class.
		/// </summary>
		public LoaiTinhTrangParameterBuilder() : base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the LoaiTinhTrangParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public LoaiTinhTrangParameterBuilder (bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the LoaiTinhTrangParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public LoaiTinhTrangParameterBuilder (bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	#endregion
	}
	#endregion
	
	#region LoaiTinhTrangSortBuilder
	
	/// <summary>
	/// Class that is used to contruct sorting options to be used in any of the "Find" methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class LoaiTinhTrangSortBuilder : SqlSortBuilder<LoaiTinhTrangColumn>
	{
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the LoaiTinhTrangSortBuilder class.
		/// </summary>
		public LoaiTinhTrangSortBuilder() : base() {}

	#endregion	
	}
	#endregion
} // end namespace
