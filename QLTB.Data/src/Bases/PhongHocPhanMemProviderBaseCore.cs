#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;

using QLTB.Entities;
using QLTB.Data;

#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PhongHocPhanMemProviderBase"/> implementation.
	/// It exposes methods to retrieve items. This class is the ancestor of any <see cref="PhongHocPhanMem"/> related provider. 
	///</summary>
	public abstract class PhongHocPhanMemProviderBaseCore : EntityProviderBase<QLTB.Entities.PhongHocPhanMem, QLTB.Entities.PhongHocPhanMemKey>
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
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.PhongHocPhanMemKey key)
		{
			return Delete(transactionManager, key.MaPhpm);
		}
			
			
		/// <summary>
		///   Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// This version of the method don't use transaction, according to the <see cref="DataRepository"/> type.
		/// After deletion, the <i>entity</i> object stays in memory, with <i>Key</i> values erased.
		/// Item should be inserted before being able to save it.
		/// </remarks>
		/// <param name="_maPhpm">PK</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _maPhpm)
		{
			return Delete(null, _maPhpm);
		}
	
		
		/// <summary>
		///   Deletes a row from the DataSource using a transaction
		/// </summary>
		/// <remarks>
		/// After deletion, the <i>entity</i> object stays in memory, with <i>Key</i> values erased.
		/// Item should be inserted before being able to save it.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhpm">PK</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _maPhpm);
		
		#endregion Delete methods
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PM foreign key.   
		///		FK_PhongHocPM_PM Description: 
		/// </summary>
		/// <param name="_maPhanMem"> A <c>System.Int32</c> instance.</param>
		/// <returns>A <see cref="TList&lt;PhongHocPhanMem&gt;"/> instance.</returns>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhanMem(System.Int32 _maPhanMem)
		{
			int count = -1;
			return GetByMaPhanMem(_maPhanMem, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PM foreign key.   
		///		FK_PhongHocPM_PM Description: 
		/// </summary>
		/// <param name="_maPhanMem"> A <c>System.Int32</c> instance.</param>
		/// <returns>A <see cref="TList&lt;PhongHocPhanMem&gt;"/> instance.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhanMem(TransactionManager transactionManager, System.Int32 _maPhanMem)
		{
			int count = -1;
			return GetByMaPhanMem(transactionManager, _maPhanMem, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PM foreign key.   
		///		FK_PhongHocPM_PM Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhanMem"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;PhongHocPhanMem&gt;"/> instance.</returns>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhanMem(TransactionManager transactionManager, System.Int32 _maPhanMem, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhanMem(transactionManager, _maPhanMem, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PM foreign key.   
		///		FK_PhongHocPM_PM Description: 
		/// </summary>
		/// <param name="_maPhanMem"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <c>TList&lt;PhongHocPhanMem&gt;</c> instance.</returns>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhanMem(System.Int32 _maPhanMem, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhanMem(null, _maPhanMem, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PM foreign key.   
		///		FK_PhongHocPM_PM Description: 
		/// </summary>
		/// <param name="_maPhanMem"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <c>TList&lt;PhongHocPhanMem&gt;</c> instance.</returns>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhanMem(System.Int32 _maPhanMem, int start, int pageLength, out int count)
		{
			return GetByMaPhanMem(null, _maPhanMem, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PM foreign key.   
		///		FK_PhongHocPM_PM Description: 
		/// </summary>
		/// <param name="_maPhanMem"> A <c>System.Int32</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <c>TList&lt;PhongHocPhanMem&gt;</c> instance.</returns>
		public abstract QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhanMem(TransactionManager transactionManager, System.Int32 _maPhanMem, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PH foreign key.   
		///		FK_PhongHocPM_PH Description: 
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance.</param>
		/// <returns>A <see cref="TList&lt;PhongHocPhanMem&gt;"/> instance.</returns>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhong(System.Int32 _maPhong)
		{
			int count = -1;
			return GetByMaPhong(_maPhong, 0, int.MaxValue, out count);
		}
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PH foreign key.   
		///		FK_PhongHocPM_PH Description: 
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance.</param>
		/// <returns>A <see cref="TList&lt;PhongHocPhanMem&gt;"/> instance.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong)
		{
			int count = -1;
			return GetByMaPhong(transactionManager, _maPhong, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PH foreign key.   
		///		FK_PhongHocPM_PH Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;PhongHocPhanMem&gt;"/> instance.</returns>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhong(transactionManager, _maPhong, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PH foreign key.   
		///		FK_PhongHocPM_PH Description: 
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <c>TList&lt;PhongHocPhanMem&gt;</c> instance.</returns>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhong(System.Int32 _maPhong, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhong(null, _maPhong, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PH foreign key.   
		///		FK_PhongHocPM_PH Description: 
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <c>TList&lt;PhongHocPhanMem&gt;</c> instance.</returns>
		public QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhong(System.Int32 _maPhong, int start, int pageLength, out int count)
		{
			return GetByMaPhong(null, _maPhong, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_PhongHocPM_PH foreign key.   
		///		FK_PhongHocPM_PH Description: 
		/// </summary>
		/// <param name="_maPhong"> A <c>System.Int32</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <c>TList&lt;PhongHocPhanMem&gt;</c> instance.</returns>
		public abstract QLTB.Entities.TList<PhongHocPhanMem> GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong, int start, int pageLength, out int count);
		
		#endregion Get By Foreign Key Functions
		
		#region Helper Functions

		/// <summary>
		/// 	Gets rows from the DataSource based on the Primary Key
		/// </summary>
		/// <returns>An instance of the Entity class.</returns>
		public override QLTB.Entities.PhongHocPhanMem Get(TransactionManager transactionManager, QLTB.Entities.PhongHocPhanMemKey key, int start, int pageLength)
		{
			return GetByMaPhpm(transactionManager, key.MaPhpm, start, pageLength);
		}
		#endregion
				
		#region GetByMaPhpm
		
		/// <summary>
		///		Gets rows from the datasource based on the MaPhpm key.
		/// </summary>
		/// <remarks>
		/// This version of the method DON'T use a transaction.
		/// </remarks>
		/// <param name="_maPhpm">PK</param>
		/// <returns>Returns an <c>PhongHocPhanMem</c> object</returns>
		public QLTB.Entities.PhongHocPhanMem GetByMaPhpm(int _maPhpm)
		{
			int count = -1;
			return GetByMaPhpm(null,_maPhpm, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		///		Gets rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// This version of the method DON'T use a transaction.
		/// </remarks>
		/// <param name="_maPhpm">PK</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an <c>PhongHocPhanMem</c> object</returns>
		public QLTB.Entities.PhongHocPhanMem GetByMaPhpm(int _maPhpm, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhpm(null, _maPhpm, start, pageLength, out count);
			
		}	
		
		/// <summary>
		///		Gets rows from the datasource based on the MaPhpm key.
		///		Uses <see cref="TransactionManager"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="_maPhpm">PK</param>
		/// <returns>Returns an <c>PhongHocPhanMem</c> object</returns>
		public QLTB.Entities.PhongHocPhanMem GetByMaPhpm(TransactionManager transactionManager, int _maPhpm)
		{
			int count = -1;
			return GetByMaPhpm(transactionManager, _maPhpm, 0, int.MaxValue, out count);
			
		}	
		
		/// <summary>
		///		Gets rows from the datasource based on the MaPhpm key.
		///		Uses <see cref="TransactionManager"/>.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhpm">PK</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an <c>PhongHocPhanMem</c> object</returns>
		public QLTB.Entities.PhongHocPhanMem GetByMaPhpm(TransactionManager transactionManager, int _maPhpm, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhpm(transactionManager, _maPhpm, start, pageLength, out count);
			
		}
		/// <summary>
		///		Gets rows from the datasource based on the MaPhpm key.
		/// </summary>
		/// <remarks>
		/// This version of the method DON'T use a transaction.
		/// </remarks>
		/// <param name="_maPhpm">PK</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an <c>PhongHocPhanMem</c> object</returns>
		public QLTB.Entities.PhongHocPhanMem GetByMaPhpm(int _maPhpm, int start, int pageLength, out int count)
		{
			return GetByMaPhpm(null, _maPhpm, start, pageLength, out count);
		}

		/// <summary>
		///		Gets rows from the datasource based on the MaPhpm key.
		///		Uses <see cref="TransactionManager"/>.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhpm">PK</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an <c>PhongHocPhanMem</c> object</returns>
		public abstract QLTB.Entities.PhongHocPhanMem GetByMaPhpm(TransactionManager transactionManager, int _maPhpm, int start, int pageLength, out int count);
		#endregion
		
		#region Fill Collection
		
		/// <summary>
		/// Fill a TList&lt;PhongHocPhanMem&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">Datareader to retrieve data from.</param>
		/// <param name="rows">TList&lt;PhongHocPhanMem&gt; to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns TList&lt;PhongHocPhanMem&gt;</returns>
		public static TList<PhongHocPhanMem> Fill(IDataReader reader, TList<PhongHocPhanMem> rows, int start, int pageLength)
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
				
				PhongHocPhanMem c = null;
				if (useEntityFactory)
				{
					key = new StringBuilder("PhongHocPhanMem")
					.Append("|")
					.Append((System.Int32)reader[((int)PhongHocPhanMemColumn.MaPhpm - 1)]).ToString();
					c = EntityManager.LocateOrCreate<PhongHocPhanMem>(
					key.ToString(), 
					"PhongHocPhanMem",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					c = new PhongHocPhanMem();
				}
				
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking && 
					((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					c.SuppressEntityEvents = true;
					c.MaPhpm = (System.Int32)reader[((int)PhongHocPhanMemColumn.MaPhpm - 1)];
					c.MaPhong = (System.Int32)reader[((int)PhongHocPhanMemColumn.MaPhong - 1)];
					c.MaPhanMem = (System.Int32)reader[((int)PhongHocPhanMemColumn.MaPhanMem - 1)];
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
		/// Refreshes the <see cref="PhongHocPhanMem"/> object from the <see cref="IDataReader"/>.
		///	Current open reader is left intact.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to load from.<remarks>The reader must be opened and positionned at the right 
		/// ordinal before calling this method.</remarks></param>
		/// <param name="entity"><see cref="PhongHocPhanMem"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, PhongHocPhanMem entity)
		{
			if (!reader.Read())
				return;
			
			entity.MaPhpm = (System.Int32)reader[((int)PhongHocPhanMemColumn.MaPhpm - 1)];
			entity.MaPhong = (System.Int32)reader[((int)PhongHocPhanMemColumn.MaPhong - 1)];
			entity.MaPhanMem = (System.Int32)reader[((int)PhongHocPhanMemColumn.MaPhanMem - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PhongHocPhanMem"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to load <see cref="PhongHocPhanMem"/> class from.</param>
		/// <param name="entity">A row of the <c>PhongHocPhanMem</c> Table.</param>
		public static void RefreshEntity(DataSet dataSet, PhongHocPhanMem entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaPhpm = (System.Int32)dataRow["MaPHPM"];
			entity.MaPhong = (System.Int32)dataRow["MaPhong"];
			entity.MaPhanMem = (System.Int32)dataRow["MaPhanMem"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>	
		/// <remarks>
		/// This methods will recursively load all <c>PhongHocPhanMem</c>'s child 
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
		/// <param name="entity">The <see cref="PhongHocPhanMem"/> object to load.</param>
		/// <param name="deep">Boolean. When true all byname properties are deep loaded, when false only the foreignkey properties are loaded.</param>
		/// <param name="deepLoadType">Type of DeepLoad. </param>
		/// <param name="childTypes">Types of property collections to deep load. Currently not enabled.</param>
		/// <param name="innerList">A strongly typed <see cref="DeepSession"/> that contains all inner properties that are loaded.</param>
		/// <seealso cref="TList&lt;T&gt;.DeepSave()"/>
		/// <seealso cref="DeepLoadType"/>
		/// <seealso cref="DataRepository.PhongHocPhanMemProvider.DeepSave(TransactionManager, TList&lt;PhongHocPhanMem&gt;, DeepSaveType, Type[])"/>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.PhongHocPhanMem entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
			
			#region PhanMemSource	
			if (CanDeepLoad(entity, "PhanMem|MaPhanMemSource", deepLoadType, innerList) 
				&& entity.MaPhanMemSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaPhanMem;
				PhanMem tmpEntity = EntityManager.LocateEntity<PhanMem>(EntityLocator.ConstructKeyFromPkItems(typeof(PhanMem), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaPhanMemSource = tmpEntity;
				else
					entity.MaPhanMemSource = DataRepository.PhanMemProvider.GetByMaPhanMem(transactionManager, entity.MaPhanMem);
	
				// Deep load child collections  - Methods to Load
				if (deep && entity.MaPhanMemSource != null)
				{					
					innerList.SkipChildren = true;
					DataRepository.PhanMemProvider.DeepLoad(
						transactionManager, 
						entity.MaPhanMemSource, 
						deep, 
						deepLoadType, 
						childTypes,
						innerList 
					);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region PhongHocSource	
			if (CanDeepLoad(entity, "PhongHoc|MaPhongSource", deepLoadType, innerList) 
				&& entity.MaPhongSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaPhong;
				PhongHoc tmpEntity = EntityManager.LocateEntity<PhongHoc>(EntityLocator.ConstructKeyFromPkItems(typeof(PhongHoc), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaPhongSource = tmpEntity;
				else
					entity.MaPhongSource = DataRepository.PhongHocProvider.GetByMaPhong(transactionManager, entity.MaPhong);
	
				// Deep load child collections  - Methods to Load
				if (deep && entity.MaPhongSource != null)
				{					
					innerList.SkipChildren = true;
					DataRepository.PhongHocProvider.DeepLoad(
						transactionManager, 
						entity.MaPhongSource, 
						deep, 
						deepLoadType, 
						childTypes,
						innerList 
					);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// and property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>	
		/// <remarks>
		/// This method will recursively Save all <c>PhongHocPhanMem</c>'s child 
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
		/// <param name="entity">The <see cref="PhongHocPhanMem"/> object to save.</param>
		/// <param name="deepSaveType">Enumeration, whether to Deep Save via ONLY Deep Load properties (all byname properties), or <see cref="DeepLoadType.IncludeChildren"/> - Deep Load child collections (all bykey properties).</param>
		/// <param name="childTypes">Types to delimit from deep saving.</param>
		/// <param name="innerList">A strongly typed collection of <c>PhongHocPhanMem</c> instances.</param>
		/// <returns>An outcome of the operation. Success if save succeeds, failure if an error occurs.</returns>
		/// <seealso cref="DeepLoad(TransactionManager, PhongHocPhanMem, bool, DeepLoadType, Type[], DeepSession)"/>
		/// <seealso cref="DataRepository.PhongHocPhanMemProvider.DeepSave(TransactionManager, TList&lt;PhongHocPhanMem&gt;, DeepSaveType, Type[])"/>
		/// <seealso cref="DeepSaveType"/>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.PhongHocPhanMem entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
			
			if (CanDeepSave(entity, "PhanMem|MaPhanMemSource", deepSaveType, innerList) 
				&& entity.MaPhanMemSource != null)
			{
				DataRepository.PhanMemProvider.Save(transactionManager, entity.MaPhanMemSource);
				entity.MaPhanMem = entity.MaPhanMemSource.MaPhanMem;
			}
			
			if (CanDeepSave(entity, "PhongHoc|MaPhongSource", deepSaveType, innerList) 
				&& entity.MaPhongSource != null)
			{
				DataRepository.PhongHocProvider.Save(transactionManager, entity.MaPhongSource);
				entity.MaPhong = entity.MaPhongSource.MaPhong;
			}
			// Save the entity via the DataProvider
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			return true;
		}
		
		#endregion
	} // end class

	#region PhongHocPhanMemSortBuilder
	
	/// <summary>
	/// Class that Encapsulate the Sort attributes for SqlClient.
	/// </summary>
	[CLSCompliant(true)]	
	public class PhongHocPhanMemSortBuilder : SqlSortBuilder<PhongHocPhanMemColumn>
	{
	} // end Sort Builder
	
	#endregion

} // end namespace
