#region using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="CanBoProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods (Select, Update, Insert, Delete, etc).
	///</summary>
	public abstract class CanBoProviderBaseCore : EntityProviderBase<QLTB.Entities.CanBo, QLTB.Entities.CanBoKey>
	{   
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.CanBoKey key)
		{
			return Delete(transactionManager, key.MaCanBo);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="_maCanBo">Key searchable column type: System.String, Crud: D.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(string _maCanBo)
		{
			return Delete(null, _maCanBo);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo">Key searchable column type: System.String, Crud: D.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, string _maCanBo);
		
		#endregion Delete Methods
		
		#region Custom Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_1 index.
		/// </summary>
		/// <param name="_maQuyen">Key searchable column type: System.Int32, Crud: R.</param>
		/// <returns>A <see cref="CanBo"/> class object.</returns>
		public QLTB.Entities.TList<QLTB.Entities.CanBo> GetByMaQuyen(int _maQuyen)
		{
			int count = -1;
			return GetByMaQuyen(_maQuyen, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maQuyen">Key searchable column type: System.Int32, Crud: R.</param>
		/// <returns>A <see cref="CanBo"/> class object.</returns>
		public QLTB.Entities.TList<QLTB.Entities.CanBo> GetByMaQuyen(TransactionManager transactionManager, int _maQuyen)
		{
			int count = -1;
			return GetByMaQuyen(transactionManager, _maQuyen, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maQuyen">Key searchable column type: System.Int32, Crud: R.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="CanBo"/> class object.</returns>
		public QLTB.Entities.TList<QLTB.Entities.CanBo> GetByMaQuyen(TransactionManager transactionManager, int _maQuyen, int start, int pageLength)
		{
			int count = -1;
			return GetByMaQuyen(transactionManager, _maQuyen, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_1 index.
		/// </summary>
		/// <param name="_maQuyen">Key searchable column type: System.Int32, Crud: R.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="CanBo"/> class object.</returns>
		public QLTB.Entities.TList<QLTB.Entities.CanBo> GetByMaQuyen(int _maQuyen, int start, int pageLength)
		{
			int count = -1;
			return GetByMaQuyen(null, _maQuyen, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_1 index.
		/// </summary>
		/// <param name="_maQuyen">Key searchable column type: System.Int32, Crud: R.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="CanBo"/> class object.</returns>
		public QLTB.Entities.TList<QLTB.Entities.CanBo> GetByMaQuyen(int _maQuyen, int start, int pageLength, out int count)
		{
			return GetByMaQuyen(null, _maQuyen, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maQuyen">Key searchable column type: System.Int32, Crud: R.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records.</param>
		/// <returns>A <see cref="CanBo"/> class object.</returns>
		public abstract QLTB.Entities.TList<QLTB.Entities.CanBo> GetByMaQuyen(TransactionManager transactionManager, int _maQuyen, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override QLTB.Entities.CanBo Get(TransactionManager transactionManager, QLTB.Entities.CanBoKey key, int start, int pageLength)
		{
			return GetByMaCanBo(transactionManager, key.MaCanBo, start, pageLength);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_3 nonclustered index.
		/// </summary>
		/// <param name="_tenTruyCap">Key searchable column type: System.String, Crud: U.</param>
		/// <returns>A <see cref="CanBoColumn.TenTruyCap"/> object.</returns>
		public QLTB.Entities.CanBo GetByTenTruyCap(string _tenTruyCap)
		{
			int count = -1;
			return GetByTenTruyCap(null,_tenTruyCap, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_3 nonclustered index.
		/// </summary>
		/// <param name="_tenTruyCap">Key searchable column type: System.String, Crud: U.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="CanBoColumn.TenTruyCap"/> object.</returns>
		public QLTB.Entities.CanBo GetByTenTruyCap(string _tenTruyCap, int start, int pageLength)
		{
			int count = -1;
			return GetByTenTruyCap(null, _tenTruyCap, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_3 nonclustered index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_tenTruyCap">Key searchable column type: System.String, Crud: U.</param>
		/// <returns>A <see cref="CanBoColumn.TenTruyCap"/> object.</returns>
		public QLTB.Entities.CanBo GetByTenTruyCap(TransactionManager transactionManager, string _tenTruyCap)
		{
			int count = -1;
			return GetByTenTruyCap(transactionManager, _tenTruyCap, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_3 nonclustered index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_tenTruyCap">Key searchable column type: System.String, Crud: U.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="CanBoColumn.TenTruyCap"/> object.</returns>
		public QLTB.Entities.CanBo GetByTenTruyCap(TransactionManager transactionManager, string _tenTruyCap, int start, int pageLength)
		{
			int count = -1;
			return GetByTenTruyCap(transactionManager, _tenTruyCap, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_3 nonclustered index.
		/// </summary>
		/// <param name="_tenTruyCap">Key searchable column type: System.String, Crud: U.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="CanBoColumn.TenTruyCap"/> object.</returns>
		public QLTB.Entities.CanBo GetByTenTruyCap(string _tenTruyCap, int start, int pageLength, out int count)
		{
			return GetByTenTruyCap(null, _tenTruyCap, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_CanBo_3 nonclustered index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_tenTruyCap">Key searchable column type: System.String, Crud: U.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records.</param>
		/// <returns>A <see cref="CanBoColumn.TenTruyCap"/> object.</returns>
		public abstract QLTB.Entities.CanBo GetByTenTruyCap(TransactionManager transactionManager, string _tenTruyCap, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CanBo index.
		/// </summary>
		/// <param name="_maCanBo">Key searchable column type: System.String, Crud: R.</param>
		/// <returns>A <see cref="QLTB.Entities.CanBo"/> class object.</returns>
		public QLTB.Entities.CanBo GetByMaCanBo(string _maCanBo)
		{
			int count = -1;
			return GetByMaCanBo(null,_maCanBo, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CanBo index.
		/// </summary>
		/// <param name="_maCanBo">Key searchable column type: System.String, Crud: R.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="QLTB.Entities.CanBo"/> class object.</returns>
		public QLTB.Entities.CanBo GetByMaCanBo(string _maCanBo, int start, int pageLength)
		{
			int count = -1;
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CanBo index.
		/// </summary>
		/// <param name="_maCanBo">Key searchable column type: System.String, Crud: R.</param>
		/// <returns>A <see cref="QLTB.Entities.CanBo"/> class object.</returns>
		public QLTB.Entities.CanBo GetByMaCanBo(TransactionManager transactionManager, string _maCanBo)
		{
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CanBo index.
		/// </summary>
		/// <param name="_maCanBo">Key searchable column type: System.String, Crud: R.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="QLTB.Entities.CanBo"/> class object.</returns>
		public QLTB.Entities.CanBo GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength)
		{
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CanBo index.
		/// </summary>
		/// <param name="_maCanBo">Key searchable column type: System.String, Crud: R.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="QLTB.Entities.CanBo"/> class object.</returns>
		public QLTB.Entities.CanBo GetByMaCanBo(string _maCanBo, int start, int pageLength, out int count)
		{
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_CanBo index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo">Key searchable column type: System.String, Crud: R.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records.</param>
		/// <returns>A <see cref="QLTB.Entities.CanBo"/> class object.</returns>
		public abstract QLTB.Entities.CanBo GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count);
		
		#endregion
		
		#region Fill Methods
		
		
		///<summary>
		/// Fill a TList&lt;CanBo&gt; From a DataReader.
		///</summary>
		/// <param name="reader">Datasource object that contains records to read.</param>
		/// <param name="rows">a paged data source</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read. </param>
		public static TList<CanBo> Fill(IDataReader reader, TList<CanBo> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop, so every row in one call is filled
			// under the same factory, tracking and load-policy choices.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for(int i = 0; i < start; i++)
			{	
				// Skipping stops early when the reader runs out before reaching start, so a start
				// past the end returns rows unchanged rather than failing.
				if (!reader.Read()) return rows;
			}
				

			// read the rows until the end
			for (int i=0; i < pageLength; i++)
			{
				if (!reader.Read()) break;
				
				string key = null;
				CanBo c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name, a bar and the MaCanBo value, for example
					// "CanBo|A01". LocateOrCreate can then hand back the same instance for the
					// same staff id.
					key = new System.Text.StringBuilder("CanBo")
					.Append("|").Append((System.String)reader[(int)CanBoColumn.MaCanBo - 1]).ToString();
					c = EntityManager.LocateOrCreate<CanBo>(
					key.ToString(), 
					"CanBo",
					entityCreationFactoryType,
					enableEntityTracking);
				}
				else
				{
					c = new CanBo();
				}
						
				// The row is copied into the entity only when tracking is off, when the entity is
				// newly created, or when the load policy allows overwriting its current state.
				// Otherwise a tracked instance keeps its in-memory values and the stale copy is
				// still added to rows.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added || // if this is a newly created entity (Added) it hasn't been Updated yet so always fill from the database!
					(
					enableEntityTracking &&
						(
						currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged
						|| currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged
						)
					))
				{
									
					// Entity events are suppressed while the fields are assigned, so the bulk copy
					// does not fire change notifications for each field. They are switched back on
					// after AcceptChanges.
					c.SuppressEntityEvents = true;
					// Columns are read by ordinal, taken as the CanBoColumn enum value minus one.
					// The query's column order must therefore match the enum order.
					c.MaCanBo = (System.String)reader[((int)CanBoColumn.MaCanBo - 1)];
					// OriginalMaCanBo records the key as loaded, so a later change to MaCanBo can
					// still be matched to the stored row.
					c.OriginalMaCanBo = c.MaCanBo;
					c.TenTruyCap = (System.String)reader[((int)CanBoColumn.TenTruyCap - 1)];
					c.MatKhau = (System.String)reader[((int)CanBoColumn.MatKhau - 1)];
					// HoTen is the only column checked for DBNull here. A null in any other column
					// makes its cast throw.
					c.HoTen = (reader.IsDBNull(((int)CanBoColumn.HoTen - 1)))?null:(System.String)reader[((int)CanBoColumn.HoTen - 1)];
					c.NgayTao = (System.DateTime)reader[((int)CanBoColumn.NgayTao - 1)];
					c.MaQuyen = (System.Int32)reader[((int)CanBoColumn.MaQuyen - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as unchanged, so they are not
					// treated as pending edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}


				// The entity is added even when the fill was skipped, so rows always gets one
				// entry for each row read within the page.
				rows.Add(c);
			}
			return rows;
		}
		
		#endregion
		
		#region Refresh Methods
		
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.CanBo"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to refresh from.</param>
		/// <param name="entity">The <see cref="QLTB.Entities.CanBo"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, QLTB.Entities.CanBo entity)
		{
			// An empty reader leaves the entity untouched. Only the first row is used.
			if (!reader.Read()) return;
			
			entity.MaCanBo = (System.String)reader[((int)CanBoColumn.MaCanBo - 1)];
			// Here OriginalMaCanBo is read by column name, while MaCanBo is read by ordinal. Both
			// must resolve to the same column.
			entity.OriginalMaCanBo = (System.String)reader["MaCanBo"];
			entity.TenTruyCap = (System.String)reader[((int)CanBoColumn.TenTruyCap - 1)];
			entity.MatKhau = (System.String)reader[((int)CanBoColumn.MatKhau - 1)];
			entity.HoTen = (reader.IsDBNull(((int)CanBoColumn.HoTen - 1)))?null:(System.String)reader[((int)CanBoColumn.HoTen - 1)];
			entity.NgayTao = (System.DateTime)reader[((int)CanBoColumn.NgayTao - 1)];
			entity.MaQuyen = (System.Int32)reader[((int)CanBoColumn.MaQuyen - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.CanBo"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to refresh from.</param>
		/// <param name="entity">The <see cref="QLTB.Entities.CanBo"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, QLTB.Entities.CanBo entity)
		{
			// Only the first row of the first table is used. An empty table throws instead of
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaCanBo = (System.String)dataRow["MaCanBo"];
			entity.OriginalMaCanBo = (System.String)dataRow["MaCanBo"];
			entity.TenTruyCap = (System.String)dataRow["TenTruyCap"];
			entity.MatKhau = (System.String)dataRow["MatKhau"];
			entity.HoTen = Convert.IsDBNull(dataRow["HoTen"]) ? null : (System.String)dataRow["HoTen"];
			entity.NgayTao = (System.DateTime)dataRow["NgayTao"];
			entity.MaQuyen = (System.Int32)dataRow["MaQuyen"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Property collections based off the value of the DeepLoadType
		/// enumeration.</remarks>
		/// This method should be overriden in the inherited class to build a load strategy
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.CanBo entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// Returns at once when the entity is null or when none of the six relations may be
			// loaded in this session.
			if (entity == null || (!CanDeepLoad(entity, "QuyenCanBo|MaQuyenSource", deepLoadType, innerList) 
				&& !CanDeepLoad(entity, "List<PhongHoc>|PhongHocCollection", deepLoadType, innerList) 
				&& !CanDeepLoad(entity, "List<HoatDongSuaChua>|HoatDongSuaChuaCollection", deepLoadType, innerList) 
				&& !CanDeepLoad(entity, "List<ChiTietHoatDongSuaChua>|ChiTietHoatDongSuaChuaCollection", deepLoadType, innerList) 
				&& !CanDeepLoad(entity, "List<GiaiDap>|GiaiDapCollection", deepLoadType, innerList) 
				&& !CanDeepLoad(entity, "List<LienHe>|LienHeCollection", deepLoadType, innerList)))
			return;
			
			
			#region QuyenCanBoSource	
			if (CanDeepLoad(entity, "QuyenCanBo|MaQuyenSource", deepLoadType, innerList) 
				&& entity.MaQuyenSource == null)
			{
				object[] pkItems = new object[1];				
				pkItems[0] = entity.MaQuyen;
				
				// An instance already tracked under the same key is reused before falling back to
				// a database lookup by MaQuyen.
				QuyenCanBo tmpEntity = EntityManager.LocateEntity<QuyenCanBo>(EntityLocator.ConstructKeyFromPkItems(typeof(QuyenCanBo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.MaQuyenSource = tmpEntity;
				}
				else
				{
					entity.MaQuyenSource = DataRepository.QuyenCanBoProvider.GetByMaQuyen(transactionManager, entity.MaQuyen);
				}
										
				if (deep && entity.MaQuyenSource != null)
				{
					// SkipChildren is set while loading the parent permission, so that call does
					// not walk back down into child collections. It is reset afterwards.
					innerList.SkipChildren = true;
					DataRepository.QuyenCanBoProvider.DeepLoad(transactionManager, entity.MaQuyenSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}

			#endregion QuyenCanBoSource
			
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<PhongHoc>
			if (CanDeepLoad(entity, "List<PhongHoc>|PhongHocCollection", deepLoadType, innerList))
			{

				entity.PhongHocCollection = DataRepository.PhongHocProvider.GetByMaCanBo(transactionManager, entity.MaCanBo);

				// A deeper load is queued only when deep is requested and the collection has at
				// least one item.
				if (deep && entity.PhongHocCollection.Count > 0)
				{						
					deepHandles.Add("PhongHocCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<QLTB.Entities.PhongHoc>)DataRepository.PhongHocProvider.DeepLoad,
					new object[] { transactionManager, entity.PhongHocCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<HoatDongSuaChua>
			if (CanDeepLoad(entity, "List<HoatDongSuaChua>|HoatDongSuaChuaCollection", deepLoadType, innerList))
			{

				entity.HoatDongSuaChuaCollection = DataRepository.HoatDongSuaChuaProvider.GetByMaCanBo(transactionManager, entity.MaCanBo);

				if (deep && entity.HoatDongSuaChuaCollection.Count > 0)
				{						
					deepHandles.Add("HoatDongSuaChuaCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<QLTB.Entities.HoatDongSuaChua>)DataRepository.HoatDongSuaChuaProvider.DeepLoad,
					new object[] { transactionManager, entity.HoatDongSuaChuaCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<ChiTietHoatDongSuaChua>
			if (CanDeepLoad(entity, "List<ChiTietHoatDongSuaChua>|ChiTietHoatDongSuaChuaCollection", deepLoadType, innerList))
			{

				// This relation matches staff through MaCanBoQuanLy rather than MaCanBo.
				entity.ChiTietHoatDongSuaChuaCollection = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaCanBoQuanLy(transactionManager, entity.MaCanBo);

				if (deep && entity.ChiTietHoatDongSuaChuaCollection.Count > 0)
				{						
					deepHandles.Add("ChiTietHoatDongSuaChuaCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<QLTB.Entities.ChiTietHoatDongSuaChua>)DataRepository.ChiTietHoatDongSuaChuaProvider.DeepLoad,
					new object[] { transactionManager, entity.ChiTietHoatDongSuaChuaCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<GiaiDap>
			if (CanDeepLoad(entity, "List<GiaiDap>|GiaiDapCollection", deepLoadType, innerList))
			{

				entity.GiaiDapCollection = DataRepository.GiaiDapProvider.GetByMaCanBo(transactionManager, entity.MaCanBo);

				if (deep && entity.GiaiDapCollection.Count > 0)
				{						
					deepHandles.Add("GiaiDapCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<QLTB.Entities.GiaiDap>)DataRepository.GiaiDapProvider.DeepLoad,
					new object[] { transactionManager, entity.GiaiDapCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<LienHe>
			if (CanDeepLoad(entity, "List<LienHe>|LienHeCollection", deepLoadType, innerList))
			{

				entity.LienHeCollection = DataRepository.LienHeProvider.GetByMaCanBo(transactionManager, entity.MaCanBo);

				if (deep && entity.LienHeCollection.Count > 0)
				{						
					deepHandles.Add("LienHeCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<QLTB.Entities.LienHe>)DataRepository.LienHeProvider.DeepLoad,
					new object[] { transactionManager, entity.LienHeCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			#region .NET >= 2.0
			
			// for now run everything synch until we have a way of merging results
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Queued loads run one after another on the calling thread, in dictionary
				// enumeration order.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			#endregion
			
			deepHandles = null;
		}		
		#endregion
		

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the CanBo object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child Property collections based off the value of the DeepSaveType
		/// enumeration. This method should be overriden in the inherited class to build a Save strategy</remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object for the current database connection transaction.</param>
		/// <param name="entity">The <see cref="QLTB.Entities.CanBo"/> instance to save.</param>
		/// <param name="deepSaveType">One of the <see cref="DeepSaveType"/> enumeration values.</param>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.CanBo  entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
				
			#region QuyenCanBoSource
			// The parent permission is saved first, so its MaQuyen exists before this staff row
			// refers to it. The key is then copied back in case saving assigned it.
			if (CanDeepSave(entity, "QuyenCanBo|MaQuyenSource", deepSaveType, innerList) 
				&& entity.MaQuyenSource != null )
			{
				DataRepository.QuyenCanBoProvider.Save(transactionManager, entity.MaQuyenSource);
				entity.MaQuyen = entity.MaQuyenSource.MaQuyen;
			}
			#endregion 
			
			// A live entity is saved before its children so their foreign key refers to an
			// existing row. A deleted entity is saved last, after its children have been
			// processed.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<PhongHoc>
			if (CanDeepSave(entity.PhongHocCollection, "List<PhongHoc>|PhongHocCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id
				foreach(PhongHoc child in entity.PhongHocCollection)
				{
					if(child.MaCanBoSource != null)
					{
						child.MaCanBo = child.MaCanBoSource.MaCanBo;
					}
					else
					{
						child.MaCanBo = entity.MaCanBo;
					}
				}

				// Saving is also queued when the collection is empty but still holds deleted
				// items, so those removals reach the database.
				if(entity.PhongHocCollection.Count > 0 || entity.PhongHocCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("PhongHocCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< QLTB.Entities.PhongHoc >) DataRepository.PhongHocProvider.DeepSave,
					new object[] { transactionManager, entity.PhongHocCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<HoatDongSuaChua>
			if (CanDeepSave(entity.HoatDongSuaChuaCollection, "List<HoatDongSuaChua>|HoatDongSuaChuaCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id
				foreach(HoatDongSuaChua child in entity.HoatDongSuaChuaCollection)
				{
					if(child.MaCanBoSource != null)
					{
						child.MaCanBo = child.MaCanBoSource.MaCanBo;
					}
					else
					{
						child.MaCanBo = entity.MaCanBo;
					}
				}

				if(entity.HoatDongSuaChuaCollection.Count > 0 || entity.HoatDongSuaChuaCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("HoatDongSuaChuaCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< QLTB.Entities.HoatDongSuaChua >) DataRepository.HoatDongSuaChuaProvider.DeepSave,
					new object[] { transactionManager, entity.HoatDongSuaChuaCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<ChiTietHoatDongSuaChua>
			if (CanDeepSave(entity.ChiTietHoatDongSuaChuaCollection, "List<ChiTietHoatDongSuaChua>|ChiTietHoatDongSuaChuaCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id
				foreach(ChiTietHoatDongSuaChua child in entity.ChiTietHoatDongSuaChuaCollection)
				{
					// For these rows the staff link is MaCanBoQuanLy, filled from the source's
					// MaCanBo.
					if(child.MaCanBoQuanLySource != null)
					{
						child.MaCanBoQuanLy = child.MaCanBoQuanLySource.MaCanBo;
					}
					else
					{
						child.MaCanBoQuanLy = entity.MaCanBo;
					}
				}

				if(entity.ChiTietHoatDongSuaChuaCollection.Count > 0 || entity.ChiTietHoatDongSuaChuaCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("ChiTietHoatDongSuaChuaCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< QLTB.Entities.ChiTietHoatDongSuaChua >) DataRepository.ChiTietHoatDongSuaChuaProvider.DeepSave,
					new object[] { transactionManager, entity.ChiTietHoatDongSuaChuaCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<GiaiDap>
			if (CanDeepSave(entity.GiaiDapCollection, "List<GiaiDap>|GiaiDapCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id
				foreach(GiaiDap child in entity.GiaiDapCollection)
				{
					if(child.MaCanBoSource != null)
					{
						child.MaCanBo = child.MaCanBoSource.MaCanBo;
					}
					else
					{
						child.MaCanBo = entity.MaCanBo;
					}
				}

				if(entity.GiaiDapCollection.Count > 0 || entity.GiaiDapCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("GiaiDapCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< QLTB.Entities.GiaiDap >) DataRepository.GiaiDapProvider.DeepSave,
					new object[] { transactionManager, entity.GiaiDapCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<LienHe>
			if (CanDeepSave(entity.LienHeCollection, "List<LienHe>|LienHeCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id
				foreach(LienHe child in entity.LienHeCollection)
				{
					if(child.MaCanBoSource != null)
					{
						child.MaCanBo = child.MaCanBoSource.MaCanBo;
					}
					else
					{
						child.MaCanBo = entity.MaCanBo;
					}
				}

				if(entity.LienHeCollection.Count > 0 || entity.LienHeCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("LienHeCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< QLTB.Entities.LienHe >) DataRepository.LienHeProvider.DeepSave,
					new object[] { transactionManager, entity.LienHeCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			#region .NET >= 2.0
			
			#region PhongHocCollection
			
			// for now run everything synch until we have a way of merging results
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Queued child saves run in sequence within the same transaction manager.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			#endregion

			#endregion
			
			// Deleting the parent only after its children are saved avoids removing a row that
			// child records still refer to.
			if (entity.IsDeleted)
				Save(transactionManager, entity);

			deepHandles = null;
			
			// Returns false only for a null entity. Otherwise it returns true.
			return true;
		}	
		#endregion
	}
	
	///<summary>
	/// An Abstract class that provides bascis method overrides for compatibility
	/// with previously generated code.
	///</summary>
	public abstract class CanBoProviderBase : CanBoProviderBaseCore
	{
		#region Legacy Support
		#endregion
	}
} // end namespace
