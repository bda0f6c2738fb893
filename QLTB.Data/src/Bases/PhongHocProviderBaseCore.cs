#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Security.Principal;
using System.Web;
using System.Web.Caching;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PhongHocProviderBase"/> implementation.
	/// It exposes methods availables in the generated class, including CRUD methods and Find methods.
	/// Use this class to generate other implementations that work on a specific database system
	/// like Microsoft SQL Server 7.0/200x, Oracle, MySql and more.
	///</summary>
	public abstract partial class PhongHocProviderBaseCore : EntityProviderBase<QLTB.Entities.PhongHoc, QLTB.Entities.PhongHocKey>
	{		
		#region Abstract Methods
		
		
		#region Delete Methods
		
			/// <summary>
			///	Deletes a row from the DataSource.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>			
			/// <param name="_maPhong">Original value for MaPhong. Primary Key.</param>
			/// <returns>Returns true if operation suceeded.</returns>
			public abstract bool Delete(TransactionManager transactionManager, System.Int32 _maPhong);			
		#endregion Delete Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a TList&lt; PhongHoc&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>	
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public abstract TList<PhongHoc> GetByMaCanBo(TransactionManager transactionManager, System.String _maCanBo, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a TList&lt; PhongHoc&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maKieu"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>	
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public abstract TList<PhongHoc> GetByMaKieu(TransactionManager transactionManager, System.Int32 _maKieu, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhong">Original value for MaPhong. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a <see cref="PhongHoc"/> class.</returns>
		public abstract PhongHoc GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong, int start, int pageLength, out int count);
		
		#endregion Get By Index Functions
		
		#region Find By Function

		#endregion Find By Function

		#region Custom Methods
			
		#endregion
		#endregion
		
		#region Delete Methods
				
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.PhongHocKey key)
		{
			// A null key throws NullReferenceException here.
			return Delete(transactionManager, key.MaPhong);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_maPhong">Original value for MaPhong. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>	
		public bool Delete(System.Int32 _maPhong)
		{
			return Delete(null, _maPhong);
		}
		#endregion Delete Methods

		#region Get By Index Methods
						
		/// <summary>
		/// 	Gets rows from the datasource based on the MAGV key.
		///		FK_PhongHoc_CanBo Description: 
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public QLTB.Entities.TList<PhongHoc> GetByMaCanBo(System.String _maCanBo)
		{
			// The -1 is a placeholder. The call assigns count and the value is then dropped. Start
			// 0 with int.MaxValue returns every matching row.
			int count = -1;
			return GetByMaCanBo(_maCanBo, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the MAGV key.
		///		FK_PhongHoc_CanBo Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public QLTB.Entities.TList<PhongHoc> GetByMaCanBo(TransactionManager transactionManager, System.String _maCanBo)
		{
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MAGV key.
		///		FK_PhongHoc_CanBo Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public QLTB.Entities.TList<PhongHoc> GetByMaCanBo(TransactionManager transactionManager, System.String _maCanBo, int start, int pageLength)
		{
			// The total count is assigned by the call but not returned to the caller.
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MAGV key.
		///		FK_PhongHoc_CanBo Description: 
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public QLTB.Entities.TList<PhongHoc> GetByMaCanBo(System.String _maCanBo, int start, int pageLength)
		{
			int count =  -1;
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the MAGV key.
		///		FK_PhongHoc_CanBo Description: 
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns> 
		public QLTB.Entities.TList<PhongHoc> GetByMaCanBo(System.String _maCanBo, int start, int pageLength, out int count)
		{
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the MAKIEU key.
		///		FK_PhongHoc_KieuSapXep Description: 
		/// </summary>
		/// <param name="_maKieu"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public QLTB.Entities.TList<PhongHoc> GetByMaKieu(System.Int32 _maKieu)
		{
			// Start 0 with int.MaxValue returns every room with this MaKieu, and the total count
			// is discarded.
			int count = -1;
			return GetByMaKieu(_maKieu, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the MAKIEU key.
		///		FK_PhongHoc_KieuSapXep Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maKieu"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public QLTB.Entities.TList<PhongHoc> GetByMaKieu(TransactionManager transactionManager, System.Int32 _maKieu)
		{
			int count = -1;
			return GetByMaKieu(transactionManager, _maKieu, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MAKIEU key.
		///		FK_PhongHoc_KieuSapXep Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maKieu"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public QLTB.Entities.TList<PhongHoc> GetByMaKieu(TransactionManager transactionManager, System.Int32 _maKieu, int start, int pageLength)
		{
			// The total count is assigned by the call but not returned to the caller.
			int count = -1;
			return GetByMaKieu(transactionManager, _maKieu, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MAKIEU key.
		///		FK_PhongHoc_KieuSapXep Description: 
		/// </summary>
		/// <param name="_maKieu"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public QLTB.Entities.TList<PhongHoc> GetByMaKieu(System.Int32 _maKieu, int start, int pageLength)
		{
			int count =  -1;
			return GetByMaKieu(null, _maKieu, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the MAKIEU key.
		///		FK_PhongHoc_KieuSapXep Description: 
		/// </summary>
		/// <param name="_maKieu"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns> 
		public QLTB.Entities.TList<PhongHoc> GetByMaKieu(System.Int32 _maKieu, int start, int pageLength, out int count)
		{
			return GetByMaKieu(null, _maKieu, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override QLTB.Entities.PhongHoc Get(TransactionManager transactionManager, QLTB.Entities.PhongHocKey key, int start, int pageLength)
		{
			// The total count from the primary-key lookup is not passed back to callers of Get.
			return GetByMaPhong(transactionManager, key.MaPhong, start, pageLength);
		}
						
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="_maPhong">Original value for MaPhong. Primary Key.</param>
		/// <returns>Returns a <see cref="PhongHoc"/> class.</returns> 
		public QLTB.Entities.PhongHoc GetByMaPhong(System.Int32 _maPhong)
		{
			int count = -1;
			// Every row is read from the start, although a primary key matches at most one row.
			return GetByMaPhong(null,_maPhong, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="_maPhong">Original value for MaPhong. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="PhongHoc"/> class.</returns>
		public QLTB.Entities.PhongHoc GetByMaPhong(System.Int32 _maPhong, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhong(null, _maPhong, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhong">Original value for MaPhong. Primary Key.</param>
		/// <returns>Returns a <see cref="PhongHoc"/> class.</returns>
		public QLTB.Entities.PhongHoc GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong)
		{
			int count = -1;
			return GetByMaPhong(transactionManager, _maPhong, 0, int.MaxValue, out count);
		}

		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhong">Original value for MaPhong. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="PhongHoc"/> class.</returns>
		public QLTB.Entities.PhongHoc GetByMaPhong(TransactionManager transactionManager, System.Int32 _maPhong, int start, int pageLength)
		{
			int count = -1;
			return GetByMaPhong(transactionManager, _maPhong, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="_maPhong">Original value for MaPhong. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a <see cref="PhongHoc"/> class.</returns>
		public QLTB.Entities.PhongHoc GetByMaPhong(System.Int32 _maPhong, int start, int pageLength, out int count)
		{
			return GetByMaPhong(null, _maPhong, start, pageLength, out count);
		}
						
		#endregion Get By Index Methods
	
		#region Fill Methods

		/// <summary>
		/// Fills a TList&lt;PhongHoc&gt; From a DataReader.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/>Object to Fill the TList form.</param>
		/// <param name="rows">TList to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.PhongHoc objects.</returns>
		public static TList<PhongHoc> Fill(IDataReader reader, TList<PhongHoc> rows, int start, int pageLength)
		{           
			// Provider settings are read once, so every row in this fill uses the same factory,
			// tracking flag and load policy.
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
			// A pageLength of int.MaxValue, as the short overloads pass, reads until the reader is
			// exhausted. Rows are appended to the given list, so its existing items are kept.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
				
				PhongHoc c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a bar; for
					// example, MaPhong 12 gives "PhongHoc|12". LocateOrCreate uses this key to
					// find an existing tracked instance before creating a new one.
					key = new System.Text.StringBuilder("PhongHoc")
					.Append("|").Append((System.Int32)reader[((int)PhongHocColumn.MaPhong - 1)]).ToString();
					c = EntityManager.LocateOrCreate<PhongHoc>(
					key.ToString(), // EntityTrackingKey
					"PhongHoc",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Should track this entity?
				}
				else
				{
					c = new PhongHoc();
				}
				
				// Fields are overwritten only when tracking is off, when the instance is newly
				// added, or when the load policy allows it. PreserveChanges refreshes only an
				// Unchanged entity, so local edits survive. DiscardChanges refreshes only an
				// entity that has changes. In every other case the instance is returned with the
				// values it already holds.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						(((currentLoadPolicy == LoadPolicy.PreserveChanges) && (c.EntityState == EntityState.Unchanged)) ||
						((currentLoadPolicy == LoadPolicy.DiscardChanges) && (c.EntityState != EntityState.Unchanged)))
					)
				)
				{
					// Events are suppressed while the four fields are set, so the load itself is
					// not treated as an edit. AcceptChanges then marks the entity Unchanged.
					c.SuppressEntityEvents = true;
					// Each column ordinal is the PhongHocColumn value minus one, so the enum is
					// one-based and the reader must return columns in the enum's order. MaPhong,
					// MaKieu and MaCanBo are cast without a DBNull check, so a null in any of them
					// throws InvalidCastException. Only TenPhong may be null.
					c.MaPhong = (System.Int32)reader[((int)PhongHocColumn.MaPhong - 1)];
					c.TenPhong = (reader.IsDBNull(((int)PhongHocColumn.TenPhong - 1)))?null:(System.String)reader[((int)PhongHocColumn.TenPhong - 1)];
					c.MaKieu = (System.Int32)reader[((int)PhongHocColumn.MaKieu - 1)];
					c.MaCanBo = (System.String)reader[((int)PhongHocColumn.MaCanBo - 1)];
					// The key stays null when the entity factory is off, so such entities carry no
					// tracking key.
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// The entity is added whether or not its fields were refreshed above.
				rows.Add(c);
			}
			return rows;
		}
		#endregion 
		
		#region Refresh Methods
		/// <summary>
		/// Used to refresh an already existing object with the reader in the same index order as Select method.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/>Object to Fill the objects form.</param>
		/// <param name="entity">QLTB.Entities.PhongHoc object.</param>
		public static void RefreshEntity(IDataReader reader, PhongHoc entity)
		{
			// Only the first row is used. With no row, the entity is left untouched and keeps its
			// change state.
			if (!reader.Read())
				return;

			// Unlike Fill, this overwrites the entity regardless of its state or the load policy
			// and marks it Unchanged, which discards any pending edits.
			entity.MaPhong = (System.Int32)reader[((int)PhongHocColumn.MaPhong - 1)];
			entity.TenPhong = (reader.IsDBNull(((int)PhongHocColumn.TenPhong - 1)))?null:(System.String)reader[((int)PhongHocColumn.TenPhong - 1)];
			entity.MaKieu = (System.Int32)reader[((int)PhongHocColumn.MaKieu - 1)];
			entity.MaCanBo = (System.String)reader[((int)PhongHocColumn.MaCanBo - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PhongHoc"/> object with the <see cref="System.Data.DataSet"/> object (first table #0).
		/// </summary>
		/// <param name="dataSet">QLTB.Entities.PhongHoc object.</param>
		/// <param name="entity">QLTB.Entities.PhongHoc object.</param>
		public static void RefreshEntity(DataSet dataSet, PhongHoc entity)
		{
			// This throws if the set has no table or the first table has no row. Columns are read
			// by name here rather than by ordinal, and MaPhong, MaKieu and MaCanBo must not be
			// null.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaPhong = (System.Int32)dataRow["MaPhong"];
			entity.TenPhong = Convert.IsDBNull(dataRow["TenPhong"]) ? null : (System.String)dataRow["TenPhong"];
			entity.MaKieu = (System.Int32)dataRow["MaKieu"];
			entity.MaCanBo = (System.String)dataRow["MaCanBo"];
			entity.AcceptChanges();
		}
		#endregion 
			
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Propery collections in this object,
		/// that are in a One to Many relationship to this object.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">QLTB.Entities.PhongHoc object.</param>
		/// <param name="deep">Boolean value specifying whether related entities should also be deep saved.</param>
		/// <param name="deepLoadType">Type which defines the load behaviour of the N levels DeepLoad</param>
		/// <param name="childTypes">A Type Array, this value indicates which child types should be excluded. This is used with the DeepLoadType.ExcludeChildren.</param>
		/// <param name="innerList">A internal object of already processed objects to track and prevent recursive DeepLoad</param>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.PhongHoc entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// For a null entity nothing is loaded and no exception is raised.
			if (entity == null)
				return;
				
			#region CanBo
			// Deep load with DeepLoadType method
			if (CanDeepLoad(entity, "CanBo|MaCanBoSource", deepLoadType, innerList) && entity.MaCanBoSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaCanBo;
				// A tracked instance with the same key is reused before the data source is
				// queried, so the room points at the object that other entities already share.
				QLTB.Entities.CanBo tmpEntity = EntityManager.LocateEntity<QLTB.Entities.CanBo>(EntityLocator.ConstructKeyFromPkItems(typeof(QLTB.Entities.CanBo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaCanBoSource = tmpEntity;
				else
					entity.MaCanBoSource = DataRepository.CanBoProvider.GetByMaCanBo(transactionManager, entity.MaCanBo);
			
				if (deep && entity.MaCanBoSource != null)
				{
					// SkipChildren is raised only for this nested call and cleared afterwards, so
					// the room's own child collections below still load.
					innerList.SkipChildren = true;
					DataRepository.CanBoProvider.DeepLoad(transactionManager, entity.MaCanBoSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region KieuSapXep
			// Deep load with DeepLoadType method
			if (CanDeepLoad(entity, "KieuSapXep|MaKieuSource", deepLoadType, innerList) && entity.MaKieuSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaKieu;
				// The lookup follows the same order as for CanBo: the tracked instance first, then
				// the data source.
				QLTB.Entities.KieuSapXep tmpEntity = EntityManager.LocateEntity<QLTB.Entities.KieuSapXep>(EntityLocator.ConstructKeyFromPkItems(typeof(QLTB.Entities.KieuSapXep), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaKieuSource = tmpEntity;
				else
					entity.MaKieuSource = DataRepository.KieuSapXepProvider.GetByMaKieu(transactionManager, entity.MaKieu);
			
				if (deep && entity.MaKieuSource != null)
				{
					// SkipChildren is scoped to this nested call, the same way as for CanBo above.
					innerList.SkipChildren = true;
					DataRepository.KieuSapXepProvider.DeepLoad(transactionManager, entity.MaKieuSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<PhongHocPhanMem>
			// Deep load child collections  - PhongHoc_PhongHocPhanMem_FK
			if (CanDeepLoad(entity, "List<PhongHocPhanMem>|PhongHocPhanMemCollection", deepLoadType, innerList)) 
			{
				// Child collections are always replaced with a fresh query result, unlike the
				// parent references above, so unsaved items in the current collection are dropped.
				entity.PhongHocPhanMemCollection = DataRepository.PhongHocPhanMemProvider.GetByMaPhong(transactionManager, entity.MaPhong);

				// An empty collection queues no nested load.
				if (deep && entity.PhongHocPhanMemCollection.Count > 0)
				{
					// The nested load is only queued here. It runs after all three collections
					// have been fetched.
					deepHandles.Add("PhongHocPhanMemCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<PhongHocPhanMem>) DataRepository.PhongHocPhanMemProvider.DeepLoad,
					new object[] { transactionManager, entity.PhongHocPhanMemCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<ThietBi>
			// Deep load child collections  - ThietBi_PhongHoc_FK
			if (CanDeepLoad(entity, "List<ThietBi>|ThietBiCollection", deepLoadType, innerList)) 
			{
				// This collection is replaced unconditionally, like the software collection above.
				entity.ThietBiCollection = DataRepository.ThietBiProvider.GetByMaPhong(transactionManager, entity.MaPhong);

				if (deep && entity.ThietBiCollection.Count > 0)
				{
					deepHandles.Add("ThietBiCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<ThietBi>) DataRepository.ThietBiProvider.DeepLoad,
					new object[] { transactionManager, entity.ThietBiCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<ThoiKhoaBieu>
			// Deep load child collections  - ThoiKhoaBieu_PhongHoc_FK
			if (CanDeepLoad(entity, "List<ThoiKhoaBieu>|ThoiKhoaBieuCollection", deepLoadType, innerList)) 
			{
				// This collection is replaced unconditionally, like the software collection above.
				entity.ThoiKhoaBieuCollection = DataRepository.ThoiKhoaBieuProvider.GetByMaPhong(transactionManager, entity.MaPhong);

				if (deep && entity.ThoiKhoaBieuCollection.Count > 0)
				{
					deepHandles.Add("ThoiKhoaBieuCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<ThoiKhoaBieu>) DataRepository.ThoiKhoaBieuProvider.DeepLoad,
					new object[] { transactionManager, entity.ThoiKhoaBieuCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// The queued delegates run only after every sibling collection is in place.
			// DynamicInvoke wraps any exception thrown by a nested DeepLoad in a
			// TargetInvocationException.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the QLTB.Entities.PhongHoc object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child Propery collections in this object, that are in a One to Many relationship to this object.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">QLTB.Entities.PhongHoc object.</param>
		/// <param name="deepSaveType">Type which defines the Save behaviour of the N levels DeepSave</param>
		/// <param name="childTypes">A Type Array, this value indicates which child types should be included. This is used with the DeepSaveType.IncludeChildren.</param>
		/// <param name="innerList">A internal object of already processed objects to track and prevent recursive DeepSave</param>
		/// <returns>Returns true if success</returns>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.PhongHoc entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// For a null entity nothing is saved, including parents and children.
			if (entity == null)
				return false;
			
			#region CanBo
			//Save the CanBo using the CanBoProvider
			if (CanDeepSave(entity, "CanBo|MaCanBoSource", deepSaveType, innerList) && entity.MaCanBoSource != null)
			{
				// Order matters. Parents are saved first, then the room unless it is being
				// deleted, then the children with the room's key, and a deleted room last, after
				// its children have been handled. Saving the parent here first lets a key assigned
				// on insert be copied into the room's foreign key on the next line.
				DataRepository.CanBoProvider.Save(transactionManager, entity.MaCanBoSource);
				entity.MaCanBo = entity.MaCanBoSource.MaCanBo;
			}
			#endregion 
			
			#region KieuSapXep
			//Save the KieuSapXep using the KieuSapXepProvider
			if (CanDeepSave(entity, "KieuSapXep|MaKieuSource", deepSaveType, innerList) && entity.MaKieuSource != null)
			{
				// As with CanBo, the arrangement type is saved before the room so that its key is
				// known when the room is written.
				DataRepository.KieuSapXepProvider.Save(transactionManager, entity.MaKieuSource);
				entity.MaKieu = entity.MaKieuSource.MaKieu;
			}
			#endregion 
			
			//Save the entity by calling the Save() method.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<PhongHocPhanMem>
			// Save child collections with an Unique Key  - PhongHoc_PhongHocPhanMem_FK
			if (CanDeepSave(entity.PhongHocPhanMemCollection, "List<PhongHocPhanMem>|PhongHocPhanMemCollection", deepSaveType, innerList)) 
			{			
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (QLTB.Entities.PhongHocPhanMem child in entity.PhongHocPhanMemCollection)
				{
					// A child that references its own parent object takes that object's key.
					// Otherwise it takes this room's key, which after the save above includes any
					// key just assigned.
					if(child.MaPhongSource != null)
					{
						child.MaPhong = child.MaPhongSource.MaPhong;
					}
					else
					{
						child.MaPhong = entity.MaPhong;
					}

				}

				// DeletedItems is counted as well, so removing every child still queues a save
				// that deletes them.
				if (entity.PhongHocPhanMemCollection.Count > 0 || entity.PhongHocPhanMemCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("PhongHocPhanMemCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle<PhongHocPhanMem>) DataRepository.PhongHocPhanMemProvider.DeepSave,
					new object[] { transactionManager, entity.PhongHocPhanMemCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<ThietBi>
			// Save child collections with an Unique Key  - ThietBi_PhongHoc_FK
			if (CanDeepSave(entity.ThietBiCollection, "List<ThietBi>|ThietBiCollection", deepSaveType, innerList)) 
			{			
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (QLTB.Entities.ThietBi child in entity.ThietBiCollection)
				{
					// The same key rule applies here as for the software children above.
					if(child.MaPhongSource != null)
					{
						child.MaPhong = child.MaPhongSource.MaPhong;
					}
					else
					{
						child.MaPhong = entity.MaPhong;
					}

				}

				// Deleted equipment still queues a save even when the collection is empty.
				if (entity.ThietBiCollection.Count > 0 || entity.ThietBiCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("ThietBiCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle<ThietBi>) DataRepository.ThietBiProvider.DeepSave,
					new object[] { transactionManager, entity.ThietBiCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<ThoiKhoaBieu>
			// Save child collections with an Unique Key  - ThoiKhoaBieu_PhongHoc_FK
			if (CanDeepSave(entity.ThoiKhoaBieuCollection, "List<ThoiKhoaBieu>|ThoiKhoaBieuCollection", deepSaveType, innerList)) 
			{			
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (QLTB.Entities.ThoiKhoaBieu child in entity.ThoiKhoaBieuCollection)
				{
					// The same key rule applies here as for the software children above.
					if(child.MaPhongSource != null)
					{
						child.MaPhong = child.MaPhongSource.MaPhong;
					}
					else
					{
						child.MaPhong = entity.MaPhong;
					}

				}

				// Deleted timetable entries still queue a save even when the collection is empty.
				if (entity.ThoiKhoaBieuCollection.Count > 0 || entity.ThoiKhoaBieuCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("ThoiKhoaBieuCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle<ThoiKhoaBieu>) DataRepository.ThoiKhoaBieuProvider.DeepSave,
					new object[] { transactionManager, entity.ThoiKhoaBieuCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// Child saves run only after every collection has had its foreign keys set. Exceptions
			// from them arrive wrapped in a TargetInvocationException.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			#region Save Entity
			//Save the entity by calling the Save() method.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			#endregion
			
			deepHandles = null;
			
			// The method returns false only for a null entity; otherwise it returns true.
			return true;
		}
		#endregion

	}
	
	#region PhongHocFilterBuilder

	/// <summary>
	/// Class to aid in the dynamic creation of a SQL WHERE
	/// </summary>
	[CLSCompliant(true)]
	public class PhongHocFilterBuilder : SqlFilterBuilder<PhongHocColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PhongHocFilterBuilder"/> class.
		/// </summary>
		public PhongHocFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="PhongHocFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">IF set to true the Column Comparisions use the LOWER function to ignore case. You shouldn't need to and you may get a performance hit.</param>
		public PhongHocFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PhongHocFilterBuilder"/> class.
        /// </summary>
        /// <param name="ignoreCase">IF set to true the Column Comparisions use the LOWER function to ignore case. You shouldn't need to and you may get a performance hit.</param>
        /// <param name="useAnd">If true WHERE clause conditions are combined with AND, otherwise OR.</param>
        public PhongHocFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}

	#endregion
	
	#region PhongHocParameterBuilder

	/// <summary>
	/// Class to aid in the dynamic creation of a Parameterized SQL WHERE
	/// </summary>
	[CLSCompliant(true)]
	public class PhongHocParameterBuilder : ParameterizedSqlFilterBuilder<PhongHocColumn>
	{		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PhongHocParameterBuilder"/> class.
		/// </summary>
		public PhongHocParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="PhongHocParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">IF set to true the Column Comparisions use the LOWER function to ignore case. You shouldn't need to and you may get a performance hit.</param>
		public PhongHocParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PhongHocParameterBuilder"/> class.
        /// </summary>
        /// <param name="ignoreCase">IF set to true the Column Comparisions use the LOWER function to ignore case. You shouldn't need to and you may get a performance hit.</param>
        /// <param name="useAnd">If true WHERE clause conditions are combined with AND, otherwise OR.</param>
        public PhongHocParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}

	#endregion
	
	#region PhongHocSortBuilder
	/// <summary>
	/// Class to aid in the dynamic creation of a SQL ORDER BY.
	/// </summary>
	[CLSCompliant(true)]
	public class PhongHocSortBuilder : SqlSortBuilder<PhongHocColumn>
	{		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="PhongHocSortBuilder"/> class.
		/// </summary>
		public PhongHocSortBuilder() : base() { }
		
		#endregion
	} // End Class

	#endregion	
	
} // end namespace
