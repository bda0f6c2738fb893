using System;
using System.Data;
using System.Collections.Generic;

using QLTB.Entities;


namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="LienHeProviderBase"/> implementation.
	/// It exposes CRUD methods, in addition to select methods based on available indexes and Views.
	/// All <c>Get*</c> and <c>Find*</c> methods are implemented as wrappers to corresponding <c>GetByPrimaryKey</c> methods.
	/// Please use the factory class <see cref="DataRepository"/> to obtain a reference to any provider instance.
	///</summary>
	public abstract partial class LienHeProviderBaseCore : EntityProviderBase<QLTB.Entities.LienHe, QLTB.Entities.LienHeKey>
	{		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, LienHeKey key)
		{
			// Unwraps the key to its integer column so both delete overloads end in one abstract
			// implementation.
			return Delete(transactionManager, key.MaLienHe);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_maLienHe">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _maLienHe)
		{
			return Delete(null, _maLienHe);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLienHe">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _maLienHe);
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>MaCanBo_FK01</c> index.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <returns>Returns a typed collection of <see cref="QLTB.Entities.LienHe"/> objects.</returns>
		public QLTB.Entities.TList<LienHe> GetByMaCanBo(string _maCanBo)
		{
			int count = -1;
			// Start 0 with int.MaxValue as the page length returns every staff member's row
			// unpaged; the total count is thrown away.
			return GetByMaCanBo(_maCanBo, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>MaCanBo_FK01</c> index.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="QLTB.Entities.LienHe"/> objects.</returns>
		public QLTB.Entities.TList<LienHe> GetByMaCanBo(string _maCanBo, int start, int pageLength)
		{
			int count = -1;
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>MaCanBo_FK01</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo"></param>
		/// <returns>Returns a typed collection of <see cref="QLTB.Entities.LienHe"/> objects.</returns>
		public QLTB.Entities.TList<LienHe> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo)
		{
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>MaCanBo_FK01</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="QLTB.Entities.LienHe"/> objects.</returns>
		public QLTB.Entities.TList<LienHe> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength)
		{
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>MaCanBo_FK01</c> index.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="QLTB.Entities.LienHe"/> objects.</returns>
		public QLTB.Entities.TList<LienHe> GetByMaCanBo(string _maCanBo, int start, int pageLength, out int count)
		{
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>MaCanBo_FK01</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="QLTB.Entities.LienHe"/> objects.</returns>
		public abstract QLTB.Entities.TList<LienHe> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override LienHe Get(TransactionManager transactionManager, LienHeKey key, int start, int pageLength)
		{
			// Paging arguments pass straight through even though a primary-key lookup yields at
			// most one entity.
			return GetByMaLienHe(transactionManager, key.MaLienHe, start, pageLength);
		}
		

		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LienHe__C8928955536D5C82</c> index.
		/// </summary>
		/// <param name="_maLienHe"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LienHe"/> class.</returns>
		public QLTB.Entities.LienHe GetByMaLienHe(int _maLienHe)
		{
			int count = -1;
			return GetByMaLienHe(null,_maLienHe, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LienHe__C8928955536D5C82</c> index.
		/// </summary>
		/// <param name="_maLienHe"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LienHe"/> class.</returns>
		public QLTB.Entities.LienHe GetByMaLienHe(int _maLienHe, int start, int pageLength)
		{
			int count = -1;
			return GetByMaLienHe(null, _maLienHe, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LienHe__C8928955536D5C82</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLienHe"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LienHe"/> class.</returns>
		public QLTB.Entities.LienHe GetByMaLienHe(TransactionManager transactionManager, int _maLienHe)
		{
			int count = -1;
			return GetByMaLienHe(transactionManager, _maLienHe, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LienHe__C8928955536D5C82</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLienHe"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LienHe"/> class.</returns>
		public QLTB.Entities.LienHe GetByMaLienHe(TransactionManager transactionManager, int _maLienHe, int start, int pageLength)
		{
			int count = -1;
			return GetByMaLienHe(transactionManager, _maLienHe, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LienHe__C8928955536D5C82</c> index.
		/// </summary>
		/// <param name="_maLienHe"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LienHe"/> class.</returns>
		public QLTB.Entities.LienHe GetByMaLienHe(int _maLienHe, int start, int pageLength, out int count)
		{
			return GetByMaLienHe(null, _maLienHe, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK__LienHe__C8928955536D5C82</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLienHe"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.LienHe"/> class.</returns>
		public abstract QLTB.Entities.LienHe GetByMaLienHe(TransactionManager transactionManager, int _maLienHe, int start, int pageLength, out int count);
		
		#endregion

		#region Fill Methods
		
		/// <summary>
		/// Fills a <see cref="TList{LienHe}"/> from a <see cref="DataSet"/> instance.
		/// </summary>
		/// <param name="reader">The original <see cref="IDataReader"/> instance.</param>
		/// <param name="rows">The list of <c>LienHe</c> objects.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns the <see cref="TList{LienHe}"/> instance.</returns>
		public static TList<LienHe> Fill(IDataReader reader, TList<LienHe> rows, int start, int pageLength)
		{
			// Provider settings are read once so every row in this fill uses the same factory,
			// tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows; a reader with too few rows returns the list
				// unchanged.
				if (!reader.Read())
					return rows; // not enough rows, just return	
			}		
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				string key = null;
				LienHe c = null;

				if(useEntityFactory)
				{
					// Tracking key has the form "LienHe|<id>", e.g. id 12 gives "LienHe|12", so
					// one instance is shared per row.
					key = new System.Text.StringBuilder("LienHe")
					.Append("|").Append((System.Int32)reader[(int)LienHeColumn.MaLienHe - 1])
					.ToString();
					c = EntityManager.LocateOrCreate<LienHe>(
					key.ToString(),
					"LienHe",
					entityCreationFactoryType,
					enableEntityTracking);
					
				}
				else
				{
					c = new LienHe();
				}
				
				// Columns are copied only when tracking is off, the entity is newly added, or the
				// load policy allows replacing its current state; a kept tracked entity is still
				// added to the list.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
					((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)))
				{
					c.SuppressEntityEvents = true;
					c.MaLienHe = (System.Int32)reader[(int)LienHeColumn.MaLienHe - 1];
					// Only the title and content columns are null-checked; the staff code, date
					// and status columns are cast directly, so a NULL in them throws.
					c.TieuDe = (reader.IsDBNull(((int)LienHeColumn.TieuDe - 1)))?null:(System.String)reader[(int)LienHeColumn.TieuDe - 1];
					c.NoiDung = (reader.IsDBNull(((int)LienHeColumn.NoiDung - 1)))?null:(System.String)reader[(int)LienHeColumn.NoiDung - 1];
					c.MaCanBo = (System.String)reader[(int)LienHeColumn.MaCanBo - 1];
					c.NgayCapNhat = (System.DateTime)reader[(int)LienHeColumn.NgayCapNhat - 1];
					c.TrangThai = (System.Boolean)reader[(int)LienHeColumn.TrangThai - 1];
					c.EntityTrackingKey = key;
					// Accepts the loaded values as the unchanged baseline so they are not saved
					// back as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="LienHe"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> containing the data.</param>
		/// <param name="entity">The <see cref="LienHe"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, LienHe entity)
		{
			// An empty reader leaves the entity as it was.
			if (!reader.Read())
				return;
			
			entity.MaLienHe = (System.Int32)reader[(int)LienHeColumn.MaLienHe - 1];
			entity.TieuDe = (reader.IsDBNull(((int)LienHeColumn.TieuDe - 1)))?null:(System.String)reader[(int)LienHeColumn.TieuDe - 1];
			entity.NoiDung = (reader.IsDBNull(((int)LienHeColumn.NoiDung - 1)))?null:(System.String)reader[(int)LienHeColumn.NoiDung - 1];
			entity.MaCanBo = (System.String)reader[(int)LienHeColumn.MaCanBo - 1];
			entity.NgayCapNhat = (System.DateTime)reader[(int)LienHeColumn.NgayCapNhat - 1];
			entity.TrangThai = (System.Boolean)reader[(int)LienHeColumn.TrangThai - 1];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="LienHe"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> containing the data.</param>
		/// <param name="entity">The <see cref="LienHe"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, LienHe entity)
		{
			// Needs a first table with at least one row; an empty data set throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaLienHe = (System.Int32)dataRow["MaLienHe"];
			entity.TieuDe = Convert.IsDBNull(dataRow["TieuDe"]) ? null : (System.String)dataRow["TieuDe"];
			entity.NoiDung = Convert.IsDBNull(dataRow["NoiDung"]) ? null : (System.String)dataRow["NoiDung"];
			entity.MaCanBo = (System.String)dataRow["MaCanBo"];
			entity.NgayCapNhat = (System.DateTime)dataRow["NgayCapNhat"];
			entity.TrangThai = (System.Boolean)dataRow["TrangThai"];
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
		/// <param name="entity">The <see cref="QLTB.Entities.LienHe"/> object to load.</param>
		/// <param name="deep">Boolean. True if deep loading the object graph. False if only loading a single instance.</param>
		/// <param name="deepLoadType">Type of deepload method to use. DeepLoad, Shallow or EntityType Safe DeepLoad</param>
		/// <param name="childTypes">Type of child objects to include when deeply loading. This will let you deep load selectively.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.LienHe entity, bool deep,  DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if(entity == null)
				return;

			
			#region CanBo
			// The staff member loads only if the relation is allowed and not already attached, so
			// an existing source is never replaced.
			if (CanDeepLoad(entity, "CanBo|MaCanBoSource", deepLoadType, innerList) 
				&& entity.MaCanBoSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaCanBo;
				// An instance already held by the entity manager is reused before any query runs.
				CanBo tmpEntity = EntityManager.LocateEntity<CanBo>(EntityLocator.ConstructKeyFromPkItems(typeof(CanBo), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(tmpEntity != null)
					entity.MaCanBoSource = tmpEntity;
				else
					entity.MaCanBoSource = DataRepository.CanBoProvider.GetByMaCanBo(transactionManager, entity.MaCanBo);
				
				if (deep && entity.MaCanBoSource != null)
				{
					// Children of the staff member are skipped while loading it, so the parent
					// relation does not reload its own child collections; the flag is reset
					// afterwards.
					innerList.SkipChildren = true;
					DataRepository.CanBoProvider.DeepLoad(transactionManager, entity.MaCanBoSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion

			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,  KeyValuePair<Delegate, object>>();
			
			
			#region GiaiDapCollection - Get an Instance of 'QLTB.Entities.GiaiDap' if a Foreign-Key managed method exist.
			if (CanDeepLoad(entity, "GiaiDap|GiaiDap", deepLoadType, innerList)) 
			{
				// The reply is a single entity looked up by this message's key and may come back
				// null.
				entity.GiaiDap = DataRepository.GiaiDapProvider.GetByMaLienHe(transactionManager, entity.MaLienHe);
				
				if (deep && entity.GiaiDap != null) 
				{
					// Deep loading of the reply is deferred until this entity's own relations are
					// loaded.
					deepHandles.Add("GiaiDap",
					new KeyValuePair<Delegate, object>((DeepLoadSingleHandle<GiaiDap>) DataRepository.GiaiDapProvider.DeepLoad,
					new object[] { transactionManager, entity.GiaiDap, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion

	
			// Execute all the deep load delegates
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the QLTB.Entities.LienHe object with criteria based of the child 
		/// property collection only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.
		/// </remarks>
		///<param name="transactionManager">The transaction.</param> 
		/// <param name="entity">QLTB.Entities.LienHe</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method to use.</param>
		/// <param name="childTypes">The types of the child objects to save deeply.</param>
		/// <param name="innerList">A hashtable of child types for easy access.</param>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.LienHe entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if(entity == null)
				return false;
			
			#region CanBo
			// The parent staff member is saved first so its key exists before this row stores the
			// reference.
			if (CanDeepSave(entity, "CanBo|MaCanBoSource", deepSaveType, innerList) 
				&& entity.MaCanBoSource != null)
			{
				DataRepository.CanBoProvider.Save(transactionManager, entity.MaCanBoSource);
				// Copies the saved staff key into the foreign key so the row points to the saved
				// parent.
				entity.MaCanBo = entity.MaCanBoSource.MaCanBo;
			}
			#endregion 
			
			// A deleted entity is not saved here; its delete is sent only after the children are
			// handled.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
				
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
	
													
			#region GiaiDapCollection - Get an Instance of 'QLTB.Entities.GiaiDap' if a Foreign-Key managed method exist.
			if (CanDeepSave(entity.GiaiDap, "GiaiDap|GiaiDap", deepSaveType, innerList)) 
			{
				if (entity.GiaiDap != null)
				{
					// The reply gets this message's key after the save above, so a newly inserted
					// message's key is already known.
					entity.GiaiDap.MaLienHe = entity.MaLienHe;
					deepHandles.Add("GiaiDap",
					new KeyValuePair<Delegate, object>((DeepSaveSingleHandle<GiaiDap>) DataRepository.GiaiDapProvider.DeepSave,
					new object[] { transactionManager, entity.GiaiDap, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			

	
			// Execute all the deep save delegates
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Reply saves run after this entity is saved, so the reply's foreign key refers to
				// an existing row.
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
	
} // end namespace
