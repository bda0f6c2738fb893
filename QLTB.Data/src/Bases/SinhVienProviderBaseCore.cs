#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

using QLTB.Entities;
using QLTB.Data;

#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="SinhVienProviderBase"/> implementation.
	/// It exposes methods to retrieve items. This class is the ancestor of any <see cref="SinhVien"/> related provider. 
	///</summary>
	public abstract class SinhVienProviderBaseCore : EntityProviderBase<QLTB.Entities.SinhVien, QLTB.Entities.SinhVienKey>
	{	
		
		#region Delete methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// After deletion, the <i>entity</i> object stays in memory, with <i>Key</i> values erased.
		/// Item should be inserted before being able to save it.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">the unique key for the row to delete</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.SinhVienKey key)
		{
			return Delete(transactionManager, key.MaSinhVien);
		}
			
			
		/// <summary>
		///   Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// This version of the method don't use transaction, according to the <see cref="DataRepository"/> type.
		/// After deletion, the <i>entity</i> object stays in memory, with <i>Key</i> values erased.
		/// Item should be inserted before being able to save it.
		/// </remarks>
		/// <param name="_maSinhVien">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(string _maSinhVien)
		{
			return Delete(null, _maSinhVien);
		}
	
		
		/// <summary>
		///   Deletes a row from the DataSource using a transaction
		/// </summary>
		/// <remarks>
		/// After deletion, the <i>entity</i> object stays in memory, with <i>Key</i> values erased.
		/// Item should be inserted before being able to save it.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maSinhVien">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, string _maSinhVien);
		
		#endregion Delete methods
		
		#region Get By Foreign Key Functions
		
		
		#region Helper Functions

		/// <summary>
		/// 	Gets rows from the DataSource based on the Primary Key
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">KeyMater</param>
		/// <returns>An instance of the Entity class.</returns>
		public override QLTB.Entities.SinhVien Get(TransactionManager transactionManager, QLTB.Entities.SinhVienKey key, int start, int pageLength)
		{
			return GetByMaSinhVien(transactionManager, key.MaSinhVien, start, pageLength);
		}
		#endregion
				
		#region GetByMaSinhVien
		
		/// <summary>
		///		Gets rows from the datasource based on the MaSinhVien key.
		/// </summary>
		/// <remarks>
		/// This version of the method DON'T use a transaction.
		/// </remarks>
		/// <param name="_maSinhVien">. Primary Key.</param>
		/// <returns>Returns an <c>SinhVien</c> object</returns>
		public QLTB.Entities.SinhVien GetByMaSinhVien(string _maSinhVien)
		{
			int count = -1;
			return GetByMaSinhVien(null,_maSinhVien, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		///		Gets rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// This version of the method DON'T use a transaction.
		/// </remarks>
		/// <param name="_maSinhVien">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an <c>SinhVien</c> object</returns>
		public QLTB.Entities.SinhVien GetByMaSinhVien(string _maSinhVien, int start, int pageLength)
		{
			int count = -1;
			return GetByMaSinhVien(null, _maSinhVien, start, pageLength, out count);
			
		}	
		
		/// <summary>
		///		Gets rows from the datasource based on the MaSinhVien key.
		///		Uses <see cref="TransactionManager"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="_maSinhVien">. Primary Key.</param>
		/// <returns>Returns an <c>SinhVien</c> object</returns>
		public QLTB.Entities.SinhVien GetByMaSinhVien(TransactionManager transactionManager, string _maSinhVien)
		{
			int count = -1;
			return GetByMaSinhVien(transactionManager, _maSinhVien, 0, int.MaxValue, out count);
			
		}	
		
		/// <summary>
		///		Gets rows from the datasource based on the MaSinhVien key.
		///		Uses <see cref="TransactionManager"/>.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maSinhVien">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an <c>SinhVien</c> object</returns>
		public QLTB.Entities.SinhVien GetByMaSinhVien(TransactionManager transactionManager, string _maSinhVien, int start, int pageLength)
		{
			int count = -1;
			return GetByMaSinhVien(transactionManager, _maSinhVien, start, pageLength, out count);
			
		}
		/// <summary>
		///		Gets rows from the datasource based on the MaSinhVien key.
		/// </summary>
		/// <remarks>
		/// This version of the method DON'T use a transaction.
		/// </remarks>
		/// <param name="_maSinhVien">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an <c>SinhVien</c> object</returns>
		public QLTB.Entities.SinhVien GetByMaSinhVien(string _maSinhVien, int start, int pageLength, out int count)
		{
			return GetByMaSinhVien(null, _maSinhVien, start, pageLength, out count);
		}

		/// <summary>
		///		Gets rows from the datasource based on the MaSinhVien key.
		///		Uses <see cref="TransactionManager"/>.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maSinhVien">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an <c>SinhVien</c> object</returns>
		public abstract QLTB.Entities.SinhVien GetByMaSinhVien(TransactionManager transactionManager, string _maSinhVien, int start, int pageLength, out int count);
		#endregion
		
		#endregion Get By Foreign Key Functions
		
		#region Fill Collection
		
		/// <summary>
		/// Fill a TList&lt;SinhVien&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">Datareader to retrieve data from.</param>
		/// <param name="rows">TList&lt;SinhVien&gt; to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns TList&lt;SinhVien&gt;</returns>
		public static TList<SinhVien> Fill(IDataReader reader, TList<SinhVien> rows, int start, int pageLength)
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
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
			
				string key = null;
				
				SinhVien c = null;
				if (useEntityFactory)
				{
					key = new StringBuilder("SinhVien")
					.Append("|")
					.Append((System.String)reader[((int)SinhVienColumn.MaSinhVien - 1)]).ToString();
					c = EntityManager.LocateOrCreate<SinhVien>(
					key.ToString(), 
					"SinhVien",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					c = new SinhVien();
				}
				
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking && 
					((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					c.SuppressEntityEvents = true;
					c.MaSinhVien = (System.String)reader[((int)SinhVienColumn.MaSinhVien - 1)];
					c.OriginalMaSinhVien = c.MaSinhVien;
					c.HoTen = (reader.IsDBNull(((int)SinhVienColumn.HoTen - 1)))?null:(System.String)reader[((int)SinhVienColumn.HoTen - 1)];
					c.NgayCapNhat = (System.DateTime)reader[((int)SinhVienColumn.NgayCapNhat - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		#endregion
		
		#region Refresh
		
		/// <summary>
		/// Refreshes the <see cref="SinhVien"/> object from the <see cref="IDataReader"/>.
		///	Current open reader is left intact.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to load from.<remarks>The reader must be opened and positionned at the right 
		/// ordinal before calling this method.</remarks></param>
		/// <param name="entity"><see cref="SinhVien"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, SinhVien entity)
		{
			if (!reader.Read())
				return;
			
			entity.MaSinhVien = (System.String)reader[((int)SinhVienColumn.MaSinhVien - 1)];
			entity.OriginalMaSinhVien = (System.String)reader["MaSinhVien"];
			entity.HoTen = (reader.IsDBNull(((int)SinhVienColumn.HoTen - 1)))?null:(System.String)reader[((int)SinhVienColumn.HoTen - 1)];
			entity.NgayCapNhat = (System.DateTime)reader[((int)SinhVienColumn.NgayCapNhat - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="SinhVien"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to load <see cref="SinhVien"/> class from.</param>
		/// <param name="entity">A row of the <c>SinhVien</c> Table.</param>
		public static void RefreshEntity(DataSet dataSet, SinhVien entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaSinhVien = (System.String)dataRow["MaSinhVien"];
			entity.OriginalMaSinhVien = (System.String)dataRow["MaSinhVien"];
			entity.HoTen = Convert.IsDBNull(dataRow["HoTen"]) ? null : (System.String)dataRow["HoTen"];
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
		/// This methods will recursively load all <c>SinhVien</c>'s child 
		/// property collections (dictated by <paramref name="deepLoadType"/> parameter.)
		/// It is essentially the same as LoadAll() except the DeepLoad method will take into account any of the properties 
		/// marked with either the <see cref="ChildEntityTypeAttribute"/> or <see cref="ChildCollectionAttribute"/> attributes 
		/// and execute a call for each. Additional filter criteria can be supplied for each system Type. 
		/// This enables you to eager-load never more that 3 levels of an object graph.
	
		/// When using DeepLoad or DeepSave, you will need to pass in Type[] for the entity types that you do
		/// not want to load or save for the entire object graph. So if for example you did not want to 
		/// Load the Foo property for the entire object graph you would pass in typeof(Foo). An example usage is 
		/// employeeService.DeepLoad(employee, EntityType.Foo). This feature will enable you to fine-tune your
		///	object graph load and saves.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="SinhVien"/> object to load.</param>
		/// <param name="deep">Boolean. When true all byname properties are deep loaded, when false only the foreignkey properties are loaded.</param>
		/// <param name="deepLoadType">Type of DeepLoad. </param>
		/// <param name="childTypes">Types of property collections to deep load. Currently not enabled.</param>
		/// <param name="innerList">A strongly typed <see cref="DeepSession"/> that contains all inner properties that are loaded.</param>
		/// <seealso cref="TList&lt;T&gt;.DeepSave()"/>
		/// <seealso cref="DeepLoadType"/>
		/// <seealso cref="DataRepository.SinhVienProvider.DeepSave(TransactionManager, TList&lt;SinhVien&gt;, DeepSaveType, Type[])"/>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.SinhVien entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
			
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
						
			#region List<BangDiem>
			// Deep load property 'BangDiemCollection'
			if (CanDeepLoad(entity, "List<BangDiem>|BangDiemCollection", deepLoadType, innerList))
			{
				entity.BangDiemCollection = DataRepository.BangDiemProvider.GetByMaSinhVien(transactionManager, entity.MaSinhVien);

				if (deep && entity.BangDiemCollection.Count > 0)
				{
					deepHandles.Add("BangDiemCollection",
						new KeyValuePair<Delegate, object>(new DeepLoadHandle<BangDiem>(DataRepository.BangDiemProvider.DeepLoad),
						new object[] { transactionManager, entity.BangDiemCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// Fire all deep load items
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// and property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>	
		/// <remarks>
		/// This method will recursively Save all <c>SinhVien</c>'s child 
		/// property collections (dictated by <paramref name="deepSaveType"/> parameter.)
		/// In addition, you can pass in your own types if you only want to Save a particular type.
		/// 
		/// Deep Save differs from Deep Load in that it will also call Save on the top-level
		/// item (the "parent"). The reason for this is because you can not assume that
		/// the item already exists in the database. When we instantiate a new object, we 
		/// set the Key properties of the object to the default value of 0. The type of methodology
		/// will cause new records to be created for each record in your graph. Entities in the graph 
		/// that are not new, will still be Saved, however the <c>EntityState</c> will remain unchanged.
		/// This enables your graph to be updated, and new items to be added easily. In addition, you can 
		/// pass in any number of entity types that you do not want to save.
		/// 
		/// When using DeepLoad or DeepSave, you will need to pass in Type[] for the entity types that you 
		///	do not want to load or save for the entire object graph.
		/// 
		/// So if for example you did not want to Save the Foo property for the entire object graph you would pass in typeof(Foo).
		/// An example usage is customerService.DeepSave(customer, EntityType.Foo).
		/// This feature will enable you to fine-tune your object graph Save.
		/// 
		/// To Save your entity to a <c>DataSet</c>, call the <see cref="TList&lt;T&gt;.AcceptChanges"/> method
		/// at the very end after all database operations have occurred.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="SinhVien"/> object to save.</param>
		/// <param name="deepSaveType">Enumeration, whether to Deep Save via ONLY Deep Load properties (all byname properties), or <see cref="DeepLoadType.IncludeChildren"/> - Deep Load child collections (all bykey properties).</param>
		/// <param name="childTypes">Types to delimit from deep saving.</param>
		/// <param name="innerList">A strongly typed collection of <c>SinhVien</c> instances.</param>
		/// <returns>An outcome of the operation. Success if save succeeds, failure if an error occurs.</returns>
		/// <seealso cref="DeepLoad(TransactionManager, SinhVien, bool, DeepLoadType, Type[], DeepSession)"/>
		/// <seealso cref="DataRepository.SinhVienProvider.DeepSave(TransactionManager, TList&lt;SinhVien&gt;, DeepSaveType, Type[])"/>
		/// <seealso cref="DeepSaveType"/>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.SinhVien entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			// Save the entity via the DataProvider
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<BangDiem>
			if (CanDeepSave(entity.BangDiemCollection, "List<BangDiem>|BangDiemCollection", deepSaveType, innerList))
			{
				// update each child's parent key with the saved parent key
				foreach (BangDiem child in entity.BangDiemCollection)
				{
					if (child.MaSinhVienSource != null)
						child.MaSinhVien = child.MaSinhVienSource.MaSinhVien;
					else
						child.MaSinhVien = entity.MaSinhVien;
				}

				if (entity.BangDiemCollection.Count > 0 || entity.BangDiemCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("BangDiemCollection",
						new KeyValuePair<Delegate, object>(new DeepSaveHandle<BangDiem>(DataRepository.BangDiemProvider.DeepSave),
						new object[] { transactionManager, entity.BangDiemCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// Fire all deep save items
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			deepHandles = null;

			return true;
		}
		
		#endregion
	} // end class

	#region SinhVienSortBuilder
	
	/// <summary>
	/// Class that Encapsulate the Sort attributes for SqlClient.
	/// </summary>
	[CLSCompliant(true)]	
	public class SinhVienSortBuilder : SqlSortBuilder<SinhVienColumn>
	{
	} // end Sort Builder
	
	#endregion

} // end namespace
