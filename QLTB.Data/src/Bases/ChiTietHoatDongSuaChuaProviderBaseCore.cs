#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.ObjectBuilder2;

using QLTB.Entities;
using QLTB.Data;
#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ChiTietHoatDongSuaChuaProviderBase"/> implementation.
	/// It exposes similar methods that return TList&lt;ChiTietHoatDongSuaChua&gt; with paging features, and also
	/// the possibility to return a TList&lt;ChiTietHoatDongSuaChua&gt; from a dynamic select query. 
	///</summary>
 	[System.ComponentModel.DataObject]
	public abstract class ChiTietHoatDongSuaChuaProviderBaseCore : EntityProviderBase<QLTB.Entities.ChiTietHoatDongSuaChua, QLTB.Entities.ChiTietHoatDongSuaChuaKey>
	{		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_maHoatDongSuaChua">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public bool Delete(int _maHoatDongSuaChua)
		{
			// Passing a null transaction manager leaves the choice of connection and transaction
			// to the implementing provider.
			return Delete(null, _maHoatDongSuaChua);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maHoatDongSuaChua">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, int _maHoatDongSuaChua);
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.ChiTietHoatDongSuaChuaKey key)
		{
			// The composite key object is reduced to its single integer column before the delete.
			return Delete(transactionManager, key.MaHoatDongSuaChua );
		}
		#endregion Delete Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a TList&lt;ChiTietHoatDongSuaChua&gt; class.
		/// </summary>
		/// <param name="_maCanBoQuanLy"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.ChiTietHoatDongSuaChua objects.</returns>
		public QLTB.Entities.TList<QLTB.Entities.ChiTietHoatDongSuaChua> GetByMaCanBoQuanLy(string _maCanBoQuanLy)
		{
			// int.MaxValue as the page length means all matching rows. The total count is
			// discarded.
			int count = -1;
			return GetByMaCanBoQuanLy(_maCanBoQuanLy, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a TList&lt;ChiTietHoatDongSuaChua&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBoQuanLy"></param>
		/// <returns></returns>
		public QLTB.Entities.TList<QLTB.Entities.ChiTietHoatDongSuaChua> GetByMaCanBoQuanLy(TransactionManager transactionManager, string _maCanBoQuanLy)
		{
			// This returns every row for the staff member inside the given transaction. The count
			// is discarded.
			int count = -1;
			return GetByMaCanBoQuanLy(transactionManager, _maCanBoQuanLy, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a TList&lt;ChiTietHoatDongSuaChua&gt; class.
		/// </summary>
		/// <param name="_maCanBoQuanLy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.ChiTietHoatDongSuaChua objects.</returns>
		public QLTB.Entities.TList<QLTB.Entities.ChiTietHoatDongSuaChua> GetByMaCanBoQuanLy(string _maCanBoQuanLy, int start, int pageLength)
		{
			// Paging applies, but no transaction manager is used and the total count is discarded.
			int count = -1;
			return GetByMaCanBoQuanLy(null, _maCanBoQuanLy, start, pageLength, out count);
		}

        /// <summary>
		/// 	Gets a TList&lt;ChiTietHoatDongSuaChua&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBoQuanLy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>
		public QLTB.Entities.TList<QLTB.Entities.ChiTietHoatDongSuaChua> GetByMaCanBoQuanLy(TransactionManager transactionManager, string _maCanBoQuanLy, int start, int pageLength)
		{
			// The total count produced by the abstract overload is discarded here.
			int count = -1;
			return GetByMaCanBoQuanLy(transactionManager, _maCanBoQuanLy, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a TList&lt;ChiTietHoatDongSuaChua&gt; class.
		/// </summary>
		/// <param name="_maCanBoQuanLy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.ChiTietHoatDongSuaChua objects.</returns>
		public QLTB.Entities.TList<QLTB.Entities.ChiTietHoatDongSuaChua> GetByMaCanBoQuanLy(string _maCanBoQuanLy, int start, int pageLength, out int count)
		{
			// A null transaction manager is forwarded to the abstract overload.
			return GetByMaCanBoQuanLy(null, _maCanBoQuanLy, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a TList&lt;ChiTietHoatDongSuaChua&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBoQuanLy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.ChiTietHoatDongSuaChua objects.</returns>
		public abstract QLTB.Entities.TList<QLTB.Entities.ChiTietHoatDongSuaChua> GetByMaCanBoQuanLy(TransactionManager transactionManager, string _maCanBoQuanLy, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>GetPaged gets records from a starting Index to a Specified PageLength</remarks>
		public override QLTB.Entities.ChiTietHoatDongSuaChua Get(TransactionManager transactionManager, QLTB.Entities.ChiTietHoatDongSuaChuaKey key, int start, int pageLength)
		{
			// The paging arguments are passed straight through to the primary key lookup, which
			// returns at most one entity.
			return GetByMaHoatDongSuaChua(transactionManager, key.MaHoatDongSuaChua, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_maHoatDongSuaChua"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public QLTB.Entities.ChiTietHoatDongSuaChua GetByMaHoatDongSuaChua(int _maHoatDongSuaChua)
		{
			// A primary key lookup with no paging limit and no transaction manager. The count is
			// discarded.
			int count = -1;
			return GetByMaHoatDongSuaChua(null,_maHoatDongSuaChua, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_maHoatDongSuaChua"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public QLTB.Entities.ChiTietHoatDongSuaChua GetByMaHoatDongSuaChua(int _maHoatDongSuaChua, int start, int pageLength)
		{
			// The count is discarded, and the caller's paging values are passed on unchanged.
			int count = -1;
			return GetByMaHoatDongSuaChua(null, _maHoatDongSuaChua, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maHoatDongSuaChua"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public QLTB.Entities.ChiTietHoatDongSuaChua GetByMaHoatDongSuaChua(TransactionManager transactionManager, int _maHoatDongSuaChua)
		{
			// This is the same as the unpaged lookup, but it runs inside the caller's transaction.
			int count = -1;
			return GetByMaHoatDongSuaChua(transactionManager, _maHoatDongSuaChua, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maHoatDongSuaChua"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public QLTB.Entities.ChiTietHoatDongSuaChua GetByMaHoatDongSuaChua(TransactionManager transactionManager, int _maHoatDongSuaChua, int start, int pageLength)
		{
			// The count produced by the abstract overload is discarded.
			int count = -1;
			return GetByMaHoatDongSuaChua(transactionManager, _maHoatDongSuaChua, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_maHoatDongSuaChua"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public QLTB.Entities.ChiTietHoatDongSuaChua GetByMaHoatDongSuaChua(int _maHoatDongSuaChua, int start, int pageLength, out int count)
		{
			// A null transaction manager is forwarded to the abstract overload.
			return GetByMaHoatDongSuaChua(null, _maHoatDongSuaChua, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maHoatDongSuaChua"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract QLTB.Entities.ChiTietHoatDongSuaChua GetByMaHoatDongSuaChua(TransactionManager transactionManager, int _maHoatDongSuaChua, int start, int pageLength, out int count);
		
		/// <summary>
		///  Fill a TList&lt;ChiTietHoatDongSuaChua&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <param name="rows">A <see cref="TList&lt;ChiTietHoatDongSuaChua&gt;"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.ChiTietHoatDongSuaChua objects.</returns>
		public static QLTB.Entities.TList<QLTB.Entities.ChiTietHoatDongSuaChua> Fill(IDataReader reader, QLTB.Entities.TList<QLTB.Entities.ChiTietHoatDongSuaChua> rows, int start, int pageLength)
		{
			// The provider settings are read once here and apply to every row in this fill.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
            bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
            Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i=0; i<start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// pageLength int.MaxValue reads until the reader is exhausted. A pageLength of zero or
			// less adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				// The key stays null when the entity factory is off, so entities built that way
				// get a null EntityTrackingKey.
				string key = null;
		
				QLTB.Entities.ChiTietHoatDongSuaChua c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a pipe and the primary key. For
					// MaHoatDongSuaChua 42 it is "ChiTietHoatDongSuaChua|42". The column enum is
					// 1-based and reader ordinals are 0-based, which is why every index subtracts
					// 1.
					key = new System.Text.StringBuilder("ChiTietHoatDongSuaChua")
					.Append("|").Append((int)reader[(int)ChiTietHoatDongSuaChuaColumn.MaHoatDongSuaChua - 1]).ToString();
					c = QLTB.Entities.EntityManager.LocateOrCreate<QLTB.Entities.ChiTietHoatDongSuaChua>(
					key.ToString(), // EntityTrackingKey
					"ChiTietHoatDongSuaChua",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					c = new QLTB.Entities.ChiTietHoatDongSuaChua();
				}

                // Fields are overwritten from the row in only four cases: tracking is off, the
                // instance was just created (Added), the policy is PreserveChanges and the
                // instance is Unchanged, or the policy is DiscardChanges and the instance has
                // local edits. In every other case a tracked instance keeps its in-memory values
                // but is still added to the result list.
                if (!enableEntityTracking || 
                    c.EntityState == EntityState.Added ||
                    (enableEntityTracking && 
                    ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
                     (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
                {                    
                    // Events are suppressed while the fields are assigned, so loading does not
                    // raise change notifications. AcceptChanges then marks the instance Unchanged
                    // before events are switched back on.
                    c.SuppressEntityEvents = true;
					c.MaHoatDongSuaChua = (int)reader[((int)ChiTietHoatDongSuaChuaColumn.MaHoatDongSuaChua - 1)];
					c.MaCanBoQuanLy = (reader.IsDBNull(((int)ChiTietHoatDongSuaChuaColumn.MaCanBoQuanLy - 1)))?null:(string)reader[((int)ChiTietHoatDongSuaChuaColumn.MaCanBoQuanLy - 1)];
					c.NgaySuaChua = (reader.IsDBNull(((int)ChiTietHoatDongSuaChuaColumn.NgaySuaChua - 1)))?null:(System.DateTime?)reader[((int)ChiTietHoatDongSuaChuaColumn.NgaySuaChua - 1)];
					c.HuongGiaiQuyet = (reader.IsDBNull(((int)ChiTietHoatDongSuaChuaColumn.HuongGiaiQuyet - 1)))?null:(string)reader[((int)ChiTietHoatDongSuaChuaColumn.HuongGiaiQuyet - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();		
                    c.SuppressEntityEvents = false;
                }
                // The instance is added whether or not its fields were refreshed above, so the
                // list always holds one entry per row read.
                rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.ChiTietHoatDongSuaChua"/> object from the DataSource.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <param name="entity">A <see cref="QLTB.Entities.ChiTietHoatDongSuaChua"/> object.</param>
		/// <remarks>Refresh based on Primary Key(s).</remarks>
		public static void RefreshEntity(IDataReader reader, QLTB.Entities.ChiTietHoatDongSuaChua entity)
		{
			// With no row to read the entity is left untouched and no exception is raised. Only
			// the first row is used.
			if (!reader.Read())
				return;
			
			entity.MaHoatDongSuaChua = (int)reader[((int)ChiTietHoatDongSuaChuaColumn.MaHoatDongSuaChua - 1)];
			entity.MaCanBoQuanLy = (reader.IsDBNull(((int)ChiTietHoatDongSuaChuaColumn.MaCanBoQuanLy - 1)))?null:(string)reader[((int)ChiTietHoatDongSuaChuaColumn.MaCanBoQuanLy - 1)];
			entity.NgaySuaChua = (reader.IsDBNull(((int)ChiTietHoatDongSuaChuaColumn.NgaySuaChua - 1)))?null:(System.DateTime?)reader[((int)ChiTietHoatDongSuaChuaColumn.NgaySuaChua - 1)];
			entity.HuongGiaiQuyet = (reader.IsDBNull(((int)ChiTietHoatDongSuaChuaColumn.HuongGiaiQuyet - 1)))?null:(string)reader[((int)ChiTietHoatDongSuaChuaColumn.HuongGiaiQuyet - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.ChiTietHoatDongSuaChua"/> object from the DataSource.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object.</param>
		/// <param name="entity">A <see cref="QLTB.Entities.ChiTietHoatDongSuaChua"/> object.</param>
		/// <remarks>Refresh based on Primary Key(s).</remarks>
		public static void RefreshEntity(DataSet dataSet, QLTB.Entities.ChiTietHoatDongSuaChua entity)
		{
			// Only the first row of the first table is used. An empty DataSet makes this indexer
			// throw. The columns are read by name here, not by ordinal.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// This cast requires a non-null integer key column. The other columns map DBNull to
			// null.
			entity.MaHoatDongSuaChua = (int)dataRow["MaHoatDongSuaChua"];
			entity.MaCanBoQuanLy = (Convert.IsDBNull(dataRow["MaCanBoQuanLy"]))?null:(string)dataRow["MaCanBoQuanLy"];
			entity.NgaySuaChua = (Convert.IsDBNull(dataRow["NgaySuaChua"]))?null:(System.DateTime?)dataRow["NgaySuaChua"];
			entity.HuongGiaiQuyet = (Convert.IsDBNull(dataRow["HuongGiaiQuyet"]))?null:(string)dataRow["HuongGiaiQuyet"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property. You will have to also set the property to True
		/// on the generated Entities.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">QLTB.Entities.ChiTietHoatDongSuaChua object.</param>
		/// <param name="deep">Boolean
		/// true = entity should load its child objects in memory. 
		/// false = It will not load the child objects in memory and you will need to call 
		/// LoadAll yourself or wait for lazy loaded event to be fired.</param>
		/// <param name="deepLoadType">Type of collections to load, 
		/// either to exclude or include child collections.</param>
		/// <param name="childTypes">A list of child collections Types to ether include or exclude based on 
		/// the DeepLoadType specified.
		/// <example>
		/// A Customer has two collections Order and Product. 
		/// If childTypes is null and deepLoadType is set to Full, Order and Product will be loaded fully.
		/// If childTypes is null and deepLoadType is set to Shallow, no child will be loaded fully.
		/// If childTypes contains Order and deepLoadType is set to Full, 
		/// Order Type will be Excluded from the fully loaded child collections. Order and childs under 
		/// Order will not be deep loaded.
		/// If childTypes contain Order and deepLoadType is set to Shallow, 
		/// Order Type will be Only type loaded in the shallow load. Order must also specific its child
		/// types to load in it's property otherwise all other collections under order will not be deep loaded.
		/// 
		/// <code>
		/// customer.DeepLoad(transaction, 
		/// true, 
		/// DeepLoadType.IncludeChildren, 
		/// new Type[]{ orderTypeof(Order), typeof(Product)});
		/// 
		/// // Customer objects will have Order and Product filled in. 
		/// // All Other child objects will not be deep loaded.
		/// // If you want Order to deep load the child objects under it then
		/// // specify Order's typeof Collection also as one of the type to include.
		/// // Specifying both Order and Product will fully load all child objects on both 
		/// // Order and Product collection.
		/// </code">
		/// 
		/// <code>
		/// // Specifying only one child collection to include on the Order
		/// customer.DeepLoad(transaction, 
		/// true, 
		/// DeepLoadType.IncludeChildren, 
		/// new Type[]{ orderTypeof(Order)});
		/// 
		/// // Customer objects will have Order in collection and Order will have OrderDetail
		/// // in collection filled in
		/// </code">
		/// 
		/// <code>
		/// // Fully load Customer's child property OrderCollection but don't 
		/// // load OrderCollection's child property collection and Product's child collection
		/// customer.DeepLoad(transactionManager, 
		/// true, DeepLoadType.IncludeChildren, 
		/// new Type[]{ typeof(Order), typeof(Product)});
		///  
		/// // loop through all parents childs
		/// foreach(Category c in customer.CustomerCollection)
		/// {
		///		// loop through all Order(s)
		///		foreach(Order o in c.OrderCollection)
		///		{	// this object was not eager loaded and will load on the fly when first accessed.
		///			foreach(OrderDetail od in o.OrderDetailCollection){}
		///		}
		///	}
		///	</code>
		///	<code>
		/// DeepLoad will load N Levels Deep of child collection based on passed in DeepLoadType.
		/// All other Property collection needs to be lazy loaded by
		/// using the event provided.
		/// <example>
		/// this.LazyLoaded += new EntityLazyLoadEventHandler(OnLazyLoad);
		/// </example>
		/// </code>
		/// </param>
		/// <seealso cref="DeepLoadType"/>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.ChiTietHoatDongSuaChua entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored and nothing is loaded.
			if (entity == null)
				return;
			
			#region CanBo
			// RelationshipType.Association
            if (CanDeepLoad(entity, "CanBo|MaCanBoQuanLySource", deepLoadType, innerList) 
				&& entity.MaCanBoQuanLySource == null)
			{
				object[] pkItems = new object[1];
				// A null MaCanBoQuanLy is looked up as an empty string, both in the entity cache
				// and in the database query below.
				pkItems[0] = entity.MaCanBoQuanLy ?? string.Empty;
				var tmpKey = EntityLocator.ConstructKeyFromPkItems(typeof(CanBo), pkItems);
				// The entity cache is tried before the database, so an instance already tracked is
				// reused instead of reloaded.
				var findEntity = EntityManager.LocateEntity<CanBo>(tmpKey, DataRepository.Provider.EnableEntityTracking);
				if(findEntity != null)
					entity.MaCanBoQuanLySource = findEntity;
				else
					entity.MaCanBoQuanLySource = DataRepository.CanBoProvider.GetByMaCanBo(transactionManager, entity.MaCanBoQuanLy ?? string.Empty);
			
				if (deep && entity.MaCanBoQuanLySource != null)
				{
					// SkipChildren is set only for the duration of the nested load and cleared
					// afterwards, so later siblings in this session are not affected.
					innerList.SkipChildren = true;
					DataRepository.CanBoProvider.DeepLoad(transactionManager, entity.MaCanBoQuanLySource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region HoatDongSuaChua
			// RelationshipType.Association
            if (CanDeepLoad(entity, "HoatDongSuaChua|MaHoatDongSuaChuaSource", deepLoadType, innerList) 
				&& entity.MaHoatDongSuaChuaSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaHoatDongSuaChua;
				var tmpKey = EntityLocator.ConstructKeyFromPkItems(typeof(HoatDongSuaChua), pkItems);
				var findEntity = EntityManager.LocateEntity<HoatDongSuaChua>(tmpKey, DataRepository.Provider.EnableEntityTracking);
				if(findEntity != null)
					entity.MaHoatDongSuaChuaSource = findEntity;
				else
					entity.MaHoatDongSuaChuaSource = DataRepository.HoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(transactionManager, entity.MaHoatDongSuaChua);
			
				// The nested load runs only when deep is true and a record was found. A missing
				// parent leaves the property null.
				if (deep && entity.MaHoatDongSuaChuaSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.HoatDongSuaChuaProvider.DeepLoad(transactionManager, entity.MaHoatDongSuaChuaSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
      		Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>(); 
		
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			
			deepHandles = null;
		}
		
		
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the QLTB.Entities.ChiTietHoatDongSuaChua object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">QLTB.Entities.ChiTietHoatDongSuaChua instance</param>
		/// <param name="deepSaveType">Type of collections to Save, 
		/// either to exclude or include child collections.</param>
		/// <param name="childTypes">A list of child collection Types to ether include or exclude based on 
		/// the DeepLoadType specified for the save operation.
		/// <example>
		/// A Product has two collections Order and Category. 
		/// If childTypes is null and deepSaveType is set to Full, Order and Category will be saved fully.
		/// If childTypes is null and deepSaveType is set to Shallow, no child collections will be saved.
		/// If childTypes contains Order and deepSaveType is set to Full, 
		/// Order Type will be Excluded from the fully saved child collections
		/// If childTypes contain Order and deepSaveType is set to Shallow, 
		/// ONLY Order Type objects will be saved.
		/// 
		/// <code>
		/// ChiTietHoatDongSuaChuaService service = new ChiTietHoatDongSuaChuaService();
		/// service.DeepSave(transaction, 
		/// customer, 
		/// DeepSaveType.IncludeChildren, 
		/// new Type[]{ typeof(Order), typeof(Product)});
		/// 
		/// // Customer and it's Order and Product, all other collections will not be deep saved.
		/// 
		/// service.DeepSave(transaction, 
		/// customer, 
		/// DeepSaveType.IncludeChildren, 
		/// new Type[]{ typeof(Order)});
		/// 
		/// // Customer and Order collections will be saved
		/// </code">
		/// 
		/// <code>
		/// ChiTietHoatDongSuaChuaService service = new ChiTietHoatDongSuaChuaService();
		/// service.DeepSave(transaction, 
		/// customer, 
		/// DeepSaveType.Excludechildren, 
		/// new Type[]{ typeof(Order), typeof(Product)});
		/// 
		/// // Save Customer, it's Category, Supplier but don' save 
		/// // Order and Product and any of their child objects
		///  
		/// // loop throug all parents childs
		/// foreach(Category c in ChiTietHoatDongSuaChua.CategoryCollection)
		/// {
		///		// skip the Order collection and all child's 
		///		// of Order will not be saved.
		///		foreach(OrderDetail orderDetail in Category.OrderCollection){}
		///	}
		///	</code>
		/// The DeepSaveType Includes Add, Remove and Update during operation and as stated and you can't
		/// use Shallow save to Save all immediate child collections without Saving it's nested child collections.
		/// To just Save single entities applying a Shallow Save means, don't specify any child collections to be saved.
		///	<code>
		/// 
		/// ChiTietHoatDongSuaChuaService service = new ChiTietHoatDongSuaChuaService();
		/// service.DeepSave(transaction, 
		/// customer, 
		/// DeepSaveType.ShallowSave);
		///	</code>
		/// </example>
		/// 
		/// </param>
		/// <seealso cref="DeepSaveType"/>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.ChiTietHoatDongSuaChua entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and nothing is saved.
			if (entity == null)
				return false;

			#region CanBoSource
			// Related records are saved before the root so that the keys the root refers to exist
			// first. After each save, the key is copied back from the saved record so the root
			// stores the current value.
			if (CanDeepSave(entity, "CanBo|MaCanBoQuanLySource", deepSaveType, innerList) 
				&& entity.MaCanBoQuanLySource != null)
			{
				DataRepository.CanBoProvider.Save(transactionManager, entity.MaCanBoQuanLySource);
				// MaCanBoQuanLy is overwritten with the source's MaCanBo, replacing whatever value
				// the root held before.
				entity.MaCanBoQuanLy = entity.MaCanBoQuanLySource.MaCanBo;
			}			
			#endregion 
			
			#region HoatDongSuaChuaSource
			if (CanDeepSave(entity, "HoatDongSuaChua|MaHoatDongSuaChuaSource", deepSaveType, innerList) 
				&& entity.MaHoatDongSuaChuaSource != null)
			{
				DataRepository.HoatDongSuaChuaProvider.Save(transactionManager, entity.MaHoatDongSuaChuaSource);
				// The root's own key is taken from the related HoatDongSuaChua, so after this save
				// both records share the same MaHoatDongSuaChua.
				entity.MaHoatDongSuaChua = entity.MaHoatDongSuaChuaSource.MaHoatDongSuaChua;
			}			
			#endregion 
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
      		Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>(); 
			
			// The queued handlers run between the two root saves. A root that is not deleted is
			// saved before them, and a deleted root is saved after them. A given root is therefore
			// saved only once, in one of the two positions.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
				
			deepHandles = null;
			// True is returned whenever the entity was not null. The result does not reflect
			// whether the individual saves changed any rows.
			return true;
		}
		#endregion
	} // end class
} // end namespace
