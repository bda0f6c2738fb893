using System;
using System.ComponentModel;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Services
{
	/// <summary>
	///		This class is the base class for any <see cref="CauHinhMailService"/> implementation.
	/// 	It exposes methods for working with <see cref="CauHinhMail"/> entity objects.
	/// </summary>	
	[DataObject]
	[CLSCompliant(true)]
	public class CauHinhMailServiceBase : ServiceBase<CauHinhMail, CauHinhMailKey>
	{
        // instance of the security context for the service
        private static SecurityContext<CauHinhMail> securityContext = new SecurityContext<CauHinhMail>();

		// exception policy name for data layer
        static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

        // default value when not specified explicitly
        static readonly bool noTranByDefault = false;

        // default value when not specified explicitly
        static readonly int defaultMaxRecords = 10000;


		#region Constructors
			
		/// <summary>
		///		Constructor	
		/// </summary>
		public CauHinhMailServiceBase()
		{
		}
		#endregion

		#region CreateCauHinhMail

		/// <summary>
		///		Creates a new <see cref="CauHinhMail"/> instance.
		/// </summary>
		/// <param name="_tenMail"> A <c>System.String</c> instance.</param>
		/// <param name="_matKhau"> A <c>System.String</c> instance.</param>
		/// <param name="_trangThai"> A <c>System.Boolean</c> instance.</param>
		/// <returns>A new <c>CauHinhMail</c> instance.</returns>
		public static CauHinhMail CreateCauHinhMail(System.String _tenMail, System.String _matKhau, System.Boolean _trangThai)
		{
			// Only the three given fields are set. Nothing is saved until Insert or Save is
			// called, and no authorization check applies here.
			CauHinhMail entity = new CauHinhMail();
			entity.TenMail = _tenMail;
			entity.MatKhau = _matKhau;
			entity.TrangThai = _trangThai;
			return entity;
		}
		#endregion

	    #region SecurityContext
	    /// <summary>
		/// Gets the SecurityContext instance.
		/// </summary>
		public static SecurityContext<CauHinhMail> SecurityContext 
		{ 
			// One static context is shared by every service instance and thread.
			get { return securityContext; }
		}
        #endregion

		#region GetBy Methods

        /// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>An instance of the <c>CauHinhMail</c> class that maps to the DataSource table.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override CauHinhMail Get(CauHinhMailKey key)
		{
		    // key must not be null. Only its Id is used, and the result is whatever GetById
		    // returns, including null.
		    return GetById(key.Id);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the TenMail index.
		/// </summary>
		/// <param name="_tenMail"></param> 
		/// <returns>An instance of the <c>CauHinhMail</c> class that maps to the DataSource table.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual CauHinhMail GetByTenMail(System.String _tenMail)
		{
			// The count from the paged overload is discarded; only the entity is returned.
			int count = -1;
			return GetByTenMail(_tenMail, 0, defaultMaxRecords, out count);
		}
			
		/// <summary>
		///		Gets rows from the datasource based on the TenMail index.
		/// </summary>
		/// <param name="_tenMail"></param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out. The total number of rows in the DataSource.</param>		
		/// <returns>An instance of the CauHinhMail class that maps to the DataSource.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual CauHinhMail GetByTenMail(System.String _tenMail, int start, int pageLength, out int totalCount)
		{
		    // Authorization runs before anything else, so a caller that fails it never opens a
		    // transaction or touches the provider. The boolean result is not read here.
		    SecurityContext.IsAuthorized("GetByTenMail");

            // The count is set to -1 before the query so that, if the provider fails and the
            // exception policy swallows the error, the caller sees -1 rather than a stale or zero
            // count.
            totalCount = -1;
			TransactionManager transactionManager = null;
			
            // Create instance of the entity.
			CauHinhMail entity = null;

			try
			{
				// noTranByDefault is false. Read methods take part in an ambient transaction when
				// one exists, and none of the read methods in this class ever commits.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// The lookup returns one entity, but it goes through the paged provider call.
				// The provider sets totalCount, replacing the -1 set above.
				entity = DataRepository.CauHinhMailProvider.GetByTenMail(transactionManager, _tenMail, start, pageLength, out totalCount);
            }
			catch (Exception e)
			{
				// On failure the rollback runs whenever the manager is open, including one the
				// caller opened. A failed read therefore also rolls back the caller's pending
				// work.
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                // HandleException decides from the policy whether to rethrow. When it returns
                // false the error is swallowed and the method returns null.
                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
		    return entity;
		}
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>An instance of the <c>CauHinhMail</c> class that maps to the DataSource table.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual CauHinhMail GetById(System.Int32 _id)
		{
			int count = -1;
			// Starts at row 0 with a page of defaultMaxRecords. Authorization and the transaction
			// are handled by the paged overload.
			return GetById(_id, 0, defaultMaxRecords, out count);
		}
			
		/// <summary>
		///		Gets rows from the datasource based on the Id index.
		/// </summary>
		/// <param name="_id"></param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out. The total number of rows in the DataSource.</param>		
		/// <returns>An instance of the CauHinhMail class that maps to the DataSource.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual CauHinhMail GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{
		    // Authorization runs before any transaction is opened.
		    SecurityContext.IsAuthorized("GetById");

            totalCount = -1;
			TransactionManager transactionManager = null;
			
            // Create instance of the entity.
			CauHinhMail entity = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// If this fails and the policy swallows the error, entity stays null and
				// totalCount stays -1.
				entity = DataRepository.CauHinhMailProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
            }
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
		    return entity;
		}
		
		#endregion

		#region GetAll

		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <returns>A <see cref="CauHinhMail"/> Entities list.</returns>
        public override QLTB.Entities.TList<CauHinhMail> GetAll()
		{
			int count = -1;
			// Convenience overloads are capped at defaultMaxRecords. With 10,001 rows, this
			// returns only the first 10,000, starting at row 0.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <remarks>
		///	Use this override to take advantage of paging.
		///	</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of rows in the DataSource.</param>
		/// <returns>A <see cref="CauHinhMail"/> Entities list.</returns>
        public virtual QLTB.Entities.TList<CauHinhMail> GetAll(int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetAll");

            totalCount = -1;
			TransactionManager transactionManager = null;
			
            // Create instance of the entity.
			QLTB.Entities.TList<CauHinhMail> tmpEntityList = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// totalCount is an out parameter of the provider. It keeps the -1 set above only
				// when the call throws before assigning it.
				tmpEntityList = DataRepository.CauHinhMailProvider.GetAll(transactionManager, start, pageLength, out totalCount);
            }
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			// null is returned when the provider threw and the policy chose not to rethrow.
			// Callers must allow for null, not only for an empty list.
			return tmpEntityList;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		///	Gets a page of rows from the DataSource based on the passed-in parameters.
		/// </summary>
		/// <param name="totalCount">The total number of rows in the DataSource.</param>
		/// <returns>A <c>TList&lt;CauHinhMail&gt;</c> class.</returns>
		public virtual TList<CauHinhMail> GetPaged(out int totalCount)
		{
			// Passing null for the where clause and the order means no filter and the provider's
			// own ordering, over the first defaultMaxRecords rows.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		///	Gets a page of rows from the DataSource based on the passed-in parameters.
		/// </summary>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="totalCount">The total number of rows in the DataSource.</param>
		/// <returns>A <c>TList&lt;CauHinhMail&gt;</c> Entities list.</returns>
		public virtual TList<CauHinhMail> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
					
        
		/// <summary>
		///	Gets a page of rows from the DataSource based on the passed-in parameters.
		/// </summary>
		/// <param name="whereClause">The Filter criteria for the rows to retrieve.</param>
		/// <param name="orderBy">The Sorting criteria for the rows to retrieve.</param>
		/// <param name="totalCount">The total number of rows in the DataSource.</param>
		/// <returns>A <c>TList&lt;CauHinhMail&gt;</c> Entities list.</returns>
		public override TList<CauHinhMail> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetPaged");

            totalCount = -1;
            TransactionManager transactionManager = null;
			
            // Create instance of the entity.
			TList<CauHinhMail> tmpEntityList = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed to the provider as given. The service does
				// not check or change them.
				tmpEntityList = DataRepository.CauHinhMailProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
            }
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

				// Rethrow only when the exception policy asks for it. Otherwise the method falls
				// through and returns null with totalCount -1.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
				    throw;
			}
			
			return tmpEntityList;
		}
		
		/// <summary>
		/// Get total items count in whereClause
		/// </summary>
		/// <param name="whereClause">The Filter criteria for the rows to retrieve.</param>
		/// <param name="totalCount"></param>
		/// <returns>The total count of matching rows.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The returned page is thrown away and only the count is kept. The call still fetches
			// up to defaultMaxRecords rows, and it goes through GetPaged's authorization check
			// under the name "GetPaged".
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// The same number is both returned and set in the out parameter. It is -1 if the query
			// failed and the policy swallowed the error.
			return totalCount;
		}
		
		#endregion
		
		#region Find

		/// <summary>
		///	Gets rows from the datasource based on the input filter.
		/// </summary>
		/// <param name="whereClause">Filter to be used.</param>
		/// <returns>An instance of the <c>CauHinhMail</c> class that maps to the DataSource.</returns>
		public virtual TList<CauHinhMail> Find(string whereClause)
		{
			int count = -1;
			// Same cap as the other convenience overloads: the first defaultMaxRecords matches
			// from row 0.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

        /// <summary>
		///	Gets rows from the datasource based on the input filter.
		/// </summary>
		/// <param name="whereClause">Filter to be used.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An instance of the <c>CauHinhMail</c> class that maps to the DataSource.</returns>
		public override TList<CauHinhMail> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("Find");

            totalCount = -1;
            TransactionManager transactionManager = null;
			
            // Create instance of the entity.
			TList<CauHinhMail> tmpEntityList = null;

				
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// Uses the string-filter provider overload; the service adds no validation of
				// whereClause.
				tmpEntityList = DataRepository.CauHinhMailProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
            }
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			return tmpEntityList;
		}

		#endregion
		
		#region Find By IFilterParameterCollection 
		/// <summary>
		///	Returns a typed collection of CauHinhMail objects.
		/// </summary>
		/// <remarks>Uses the SQL SELECT to filter data from the database.</remarks>
		/// <param name="parameters"><see cref="QLTB.Data.IFilterParameterCollection"/> class that is used to filter results.</param>
		/// <returns><see cref="TList&lt;CauHinhMail&gt;"/> class.</returns>
		public virtual TList<CauHinhMail> Find(QLTB.Data.IFilterParameterCollection parameters) { return Find(parameters, (string)null); }

		/// <summary>
		///	Returns a typed collection of QLTB.Entities.CauHinhMail objects.
		/// </summary>
		/// <remarks>Uses the SQL SELECT to filter data from the database.</remarks>
		/// <param name="parameters"><see cref="QLTB.Data.IFilterParameterCollection"/> class that is used to filter results.</param>
		/// <param name="sortColumns">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <returns><see cref="TList&lt;CauHinhMail&gt;"/> class.</returns>
		public virtual TList<CauHinhMail> Find(QLTB.Data.IFilterParameterCollection parameters, QLTB.Data.ISortColumnCollection sortColumns) { return Find(parameters, sortColumns.ToString()); }
		
		/// <summary>
		///	Returns a typed collection of CauHinhMail objects.
		/// </summary>
		/// <remarks>Uses the SQL SELECT to filter data from the database.</remarks>
		/// <param name="parameters"><see cref="QLTB.Data.IFilterParameterCollection"/> class that is used to filter results.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <returns><see cref="TList&lt;CauHinhMail&gt;"/> class.</returns>
		public virtual TList<CauHinhMail> Find(QLTB.Data.IFilterParameterCollection parameters, string orderBy) { int count = 0; return Find(parameters, orderBy, 0, defaultMaxRecords, out count); }
		
		/// <summary>
		///	Returns a typed collection of CauHinhMail objects.
		/// </summary>
		/// <remarks>Uses the SQL SELECT to filter data from the database.</remarks>
		/// <param name="parameters"><see cref="QLTB.Data.IFilterParameterCollection"/> class that is used to filter results.</param>
		/// <param name="sortColumns">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">start page.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out total count record.</param>
		/// <returns><see cref="TList&lt;CauHinhMail&gt;"/> class.</returns>
		public virtual TList<CauHinhMail> Find(QLTB.Data.IFilterParameterCollection parameters, QLTB.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count) { return Find(parameters, sortColumns.ToString(), start, pageLength, out count); }
		/// <summary>
		///	Returns a typed collection of QLTB.Entities.CauHinhMail objects.
		/// </summary>
		/// <remarks>Uses the SQL SELECT to filter data from the database.</remarks>
		/// <param name="parameters"><see cref="QLTB.Data.IFilterParameterCollection"/> class that is used to filter results.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">start page.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out total count record.</param>
		/// <returns><see cref="TList&lt;CauHinhMail&gt;"/> class.</returns>
		public virtual TList<CauHinhMail> Find(QLTB.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// This overload checks the same "Find" right as the string-filter Find, so a single
			// permission covers both filter styles.
			SecurityContext.IsAuthorized("Find");
			// Set to -1 so that a failure swallowed by the policy is visible to the caller.
			count = -1;
			TransactionManager transactionManager = null;
			
            // Create instance of the entity.
			TList<CauHinhMail> tmpEntityList = null;

            try
            {
            	transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
            	// A null orderBy reaches the provider unchanged.
            	tmpEntityList = DataRepository.CauHinhMailProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
            }
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}

			return tmpEntityList;
		}
		#endregion

		#region Insert 
		
		/// <summary>
		///	Inserts a CauHinhMail object.
		/// </summary>
		/// <param name="entity">QLTB.Entities.CauHinhMail object.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public override bool Insert(CauHinhMail entity)
		{			
		    // Authorization is checked before validation, so an unauthorized caller never gets
		    // validation errors about the entity.
		    SecurityContext.IsAuthorized("Insert");

	        // Validation happens outside the try block. EntityNotValidException therefore reaches
	        // the caller directly, without rollback or the exception policy.
	        if (!entity.IsValid)
                throw new EntityNotValidException(entity, "Insert", entity.Error);

            bool ret = false;
			
            // Whether a transaction already existed must be read before
            // ValidateOrCreateTransaction, because after that call one always exists.
            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				// Must come before the next line. If it came after, the flag would always be true
				// and this method would never commit its own transaction.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
					ret = DataRepository.CauHinhMailProvider.Insert(transactionManager, entity);
						
                // Commit only when this call created the transaction. Under an outer transaction,
                // committing is left to the code that opened it.
                if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
            }
			catch (Exception e)
			{
				// The rollback also applies to an outer transaction, so one failed insert undoes
				// all the caller's work in that scope.
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                // If the policy swallows the error, ret stays false, which the caller cannot tell
                // apart from a provider that returned false.
                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
		    // The provider's result is returned unchanged.
		    return ret;
		}
		
		/// <summary>
		///	Inserts a CauHinhMail collection.
		/// </summary>
		/// <param name="entityCollection"><see cref="CauHinhMail"/> collection.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public virtual TList<CauHinhMail> Insert(TList<CauHinhMail> entityCollection)
		{
		    SecurityContext.IsAuthorized("Insert");

	        // The whole collection is checked first. One invalid entity rejects the batch before
	        // anything is written, and the message combines every entity's errors.
	        if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));

            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
					// The whole batch shares one transaction, so a failure part way through rolls
					// back the rows already inserted in this call.
					DataRepository.CauHinhMailProvider.Insert(transactionManager, entityCollection);
						
                if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			// The same collection instance passed in is returned, whether or not the insert
			// succeeded and the error was swallowed.
			return entityCollection;
		}
				
		#endregion
		
		#region Update
			
		/// <summary>
		///	Updates a CauHinhMail object.
		/// </summary>
		/// <param name="entity">QLTB.Entities.CauHinhMail object.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool Update(CauHinhMail entity)
		{
		    SecurityContext.IsAuthorized("Update");

	        // Validation comes after authorization and before any transaction, as in Insert.
	        if (!entity.IsValid)
                throw new EntityNotValidException(entity, "Update", entity.Error);

			bool ret = false;     
            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				// Read before the transaction is created, so that only a transaction started here
				// gets committed below.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
                    ret = DataRepository.CauHinhMailProvider.Update(transactionManager, entity);

				// Nested calls inside an outer transaction leave the commit to that outer scope.
				if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
            catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}

			// false is returned both when the provider reports false and when the policy swallows
			// a failure.
			return ret;
		}
		
		/// <summary>
		///	Updates a CauHinhMail collection.
		/// </summary>
		/// <param name="entityCollection"><see cref="CauHinhMail"/> collection.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<CauHinhMail> Update(TList<CauHinhMail> entityCollection)
		{
		    SecurityContext.IsAuthorized("Update");

	        // A single invalid entity blocks the update of the whole collection.
	        if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			
            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
					// The provider's return value is ignored here; the caller gets back its own
					// collection.
					DataRepository.CauHinhMailProvider.Update(transactionManager, entityCollection);
				
                if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		#endregion
		
		#region Save

		/// <summary>
		///	Save or update CauHinhMail entity to underlying datasource.
		///  If record specific with primary key in entity is not exists in underlying datasource, a new record is created, otherwise the specific record is updated.
		/// </summary>
		/// <param name="entity">CauHinhMail entity.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override CauHinhMail Save(CauHinhMail entity)
		{
		    // Save chooses between insert and update by whether the primary key exists in the data
		    // source.
		    SecurityContext.IsAuthorized("Save");

            // Checked before the save path is chosen, so both the insert and the update path
            // require a valid entity.
            if (!entity.IsValid)
                throw new EntityNotValidException(entity, "Save", entity.Error);

            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
                // The provider's return is not used. Whatever the provider changes on the entity
                // shows through the same instance returned below.
                DataRepository.CauHinhMailProvider.Save(transactionManager, entity);

				if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			// The same instance passed in is returned, whether or not the save succeeded and the
			// error was swallowed.
			return entity;
		}
		
		/// <summary>
		///	Save or update CauHinhMail entities to underlying datasource.
		///  A new record is created if record specific with primary key in entity is not exists in underlying datasource, otherwise the specific record is updated.
		/// </summary>
		/// <param name="entityCollection"><see cref="CauHinhMail"/> collection.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<CauHinhMail> Save(TList<CauHinhMail> entityCollection)
		{
		    SecurityContext.IsAuthorized("Save");

	        // As with the other batch methods, validation covers all entities before any row is
	        // touched.
	        if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
					// All entities are saved in one transaction, so a failure rolls back the
					// inserts and updates already done in this call.
					DataRepository.CauHinhMailProvider.Save(transactionManager, entityCollection);

				if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="entity">The <see cref="QLTB.Entities.CauHinhMail"/> object to delete.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public override bool Delete(CauHinhMail entity)
		{
		    SecurityContext.IsAuthorized("Delete");

	        // Deleting an entity requires it to pass validation too; an invalid entity is rejected
	        // even though it is only being removed.
	        if (!entity.IsValid)
                throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool ret = false;
            
            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
                    // The provider's result shows whether the delete happened; it is returned
                    // unchanged.
                    ret = DataRepository.CauHinhMailProvider.Delete(transactionManager, entity);

				if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			return ret;
		}
		
		/// <summary>
		///	Deletes a set of <see cref="QLTB.Entities.CauHinhMail"/> objects from the DataSource.
		/// </summary>
		/// <param name="entityCollection">The collection of rows to delete from the DataSource.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public virtual TList<CauHinhMail> Delete(TList<CauHinhMail> entityCollection)
		{
		    SecurityContext.IsAuthorized("Delete");

	        // One invalid entity rejects the whole delete batch.
	        if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
					// The batch is deleted in one transaction; a failure part way undoes the rows
					// already deleted in this call.
					DataRepository.CauHinhMailProvider.Delete(transactionManager, entityCollection);
				
                if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
        public bool Delete(CauHinhMailKey key)
		{
			// key must not be null. This delegates to the id overload, which skips entity
			// validation.
			return Delete(key.Id);
		}

			
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 _id)
		{
		    // No entity is available here, so unlike Delete(entity) there is no validation step.
		    SecurityContext.IsAuthorized("Delete");

	        bool ret = false;

            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This calls the parameterless ValidateOrCreateTransaction, unlike the methods
				// that pass noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// The delete is by id only. The provider's result is returned as ret.
				ret = DataRepository.CauHinhMailProvider.Delete(transactionManager, _id);

				if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			return ret;
		}
		
		/// <summary>
		///	Deep loads a row from the datasource based on the TenMail index.
		/// </summary>
		/// <param name="_tenMail"></param> 
		/// <returns>An instance of the CauHinhMail class that maps to the DataSource table.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual CauHinhMail DeepLoadByTenMail(System.String _tenMail, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    // Also checked again inside GetByTenMail and DeepLoad under their own names, so the
		    // caller needs all three rights.
		    SecurityContext.IsAuthorized("DeepLoadByTenMail");

            bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// Uses the capped convenience lookup; a missing row gives null.
			CauHinhMail entity = GetByTenMail(_tenMail);
			// Deep load runs only when a row was found. A missing row returns null without error.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		/// <summary>
		///	Deep loads a row from the datasource based on the Id index.
		/// </summary>
		/// <param name="_id"></param> 
		/// <returns>An instance of the CauHinhMail class that maps to the DataSource table.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual CauHinhMail DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    // GetById and DeepLoad check their own rights as well, so three checks apply in total.
		    SecurityContext.IsAuthorized("DeepLoadById");

            bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			CauHinhMail entity = GetById(_id);
			// Skipped for a missing row, so null comes back without error.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion
		
		#region DeepLoad

		/// <summary>
		/// Load an entire <see cref="QLTB.Entities.CauHinhMail"/> object.
		/// Foreign keys and collection references are navigated up to (but excluding) composite entities.
		/// </summary>
		/// <param name="entity">The entity to load.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(CauHinhMail entity)
		{
            // Shallow load (deep false) including children, with no type filter.
            DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Load a <see cref="QLTB.Entities.CauHinhMail"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="QLTB.Entities.CauHinhMail"/> object to load.</param>
		/// <param name="deep">If True, all child collections and all composite child properties are loaded</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(CauHinhMail entity, bool deep)
		{
		    // An empty type list means no child type is singled out for inclusion or exclusion.
		    DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load a <see cref="CauHinhMail"/> object with a specified set of optional properties to exclude from loading.
		/// This method was generated after analyzing the foreign keys on all related tables of this row,
		/// as well as analyzing the related tables for foreign keys back to this table.
		/// </summary>
		/// <param name="entity">The <see cref="CauHinhMail"/> object to load.</param>
		/// <param name="deep">If True, all child collections and all composite child properties are loaded</param>
		/// <param name="deepLoadType">Type of deep load operation (Including Collections, Excluding Collections).</param>
		/// <param name="childTypes">CauHinhMail Type Array To Include Or Exclude From Deep Load</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(CauHinhMail entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    // Deep loading runs in the ambient transaction when there is one. Nothing is committed
		    // here.
		    SecurityContext.IsAuthorized("DeepLoad");

            TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// The entity is filled in place; the method returns nothing.
				DataRepository.CauHinhMailProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
		}

		/// <summary>
		/// Deep Load the entity collection.
		/// </summary>
		/// <param name="entityCollection">The collection of entities to load.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<CauHinhMail> entityCollection)
		{
            // Shallow load including children, with no type filter, for each entity in the
            // collection.
            DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load the entity collection.
		/// </summary>
		/// <param name="entityCollection">The collection of entities to load.</param>
		/// <param name="deep">If True, all child collections and all composite child properties are loaded</param>	
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<CauHinhMail> entityCollection, bool deep)
		{
            DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load the entity collection with a specified set of optional properties to exclude from loading.
		/// This method was generated after analyzing the foreign keys on all related tables of this row,
		/// as well as analyzing the related tables for foreign keys back to this table.
		/// </summary>
		/// <param name="entityCollection">The collection of entities to load.</param>
		/// <param name="deep">If True, all child collections and all composite child properties are loaded</param>
		/// <param name="deepLoadType">Type of deep load operation (Including Collections, Excluding Collections).</param>
		/// <param name="childTypes">CauHinhMail Type Array To Include Or Exclude From Deep Load</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<CauHinhMail> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
        	SecurityContext.IsAuthorized("DeepLoad");

            TransactionManager transactionManager = null;

			try
			{
				// Nothing is committed here; the method only reads.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
					// Entities in the collection are filled in place.
					DataRepository.CauHinhMailProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
		}
		#endregion
		
		#region DeepSave

        /// <summary>
		/// Deep Save the entire object graph of the QLTB.Entities.CauHinhMail object.
		/// This method will automatically determine the depth to traverse the object graph.  
		/// </summary>
		/// <remarks>
		/// A database Transaction is created by this method. You must Commit() or Rollback() the transaction
		/// and close the connection afterwards. Otherwise, you may experience connection pool starvation.
		/// Failure to clean up connections correctly can also lead to memory leaks.
		/// </remarks>
		/// <param name="entity">QLTB.Entities.CauHinhMail object.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(CauHinhMail entity)
		{
            // Deep save including children, with no type filter.
            return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		} // end DeepSave()
		
		/// <summary>
		/// Deep Save the entire object graph of the CauHinhMail object with a specified set of optional properties to exclude from traversal.
		/// This method will automatically determine the depth to traverse the object graph.  
		/// This method was generated after analyzing the foreign keys on all related tables of this row,
		/// as well as analyzing the related tables for foreign keys back to this table.
		/// </summary>
		/// <remarks>
		/// A database Transaction is created by this method. You must Commit() or Rollback() the transaction
		/// and close the connection afterwards. Otherwise, you may experience connection pool starvation.
		/// Failure to clean up connections correctly can also lead to memory leaks.
		/// </remarks>
		/// <param name="entity"><see cref="QLTB.Entities.CauHinhMail"/> object.</param> 
		/// <param name="deepSaveType">Type of deep save operation (Including Collections, Excluding Collections).</param>
		/// <param name="childTypes">CauHinhMail Array of Types To Include Or Exclude From Deep Save</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(CauHinhMail entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepSave");

            // Unlike Save, the exception carries no error text, so the caller must read the
            // entity's own errors.
            if (!entity.IsValid)
                throw new EntityNotValidException(entity, "DeepSave");

            bool retval = false;
            
            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				// Read first, so that only a transaction this call opened is committed.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless overload, as Delete(int) does.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				   // The whole object graph is saved under one transaction, so a failure at any
				   // depth rolls back every level written in this call.
				   retval = DataRepository.CauHinhMailProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
                if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			// false when the policy swallows a failure.
			return retval;
		} // end DeepSave()
		
		/// <summary>
		/// Deep Save the entire object graph of the CauHinhMail object.
		/// This method will automatically determine the depth to traverse the object graph.  
		/// </summary>
		/// <remarks>
		/// A database Transaction is created by this method. You must Commit() or Rollback() the transaction
		/// and close the connection afterwards. Otherwise, you may experience connection pool starvation.
		/// Failure to clean up connections correctly can also lead to memory leaks.
		/// </remarks>
		/// <param name="entityCollection">DeepSave a set of QLTB.Entities.CauHinhMail objects.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<CauHinhMail> entityCollection)
		{
            // Deep save of every entity, including children, with no type filter.
            return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		} // end DeepSave()
		
		/// <summary>
		/// Deep Save the entire object graph of the CauHinhMail object with a specified set of optional properties to exclude from traversal.
		/// This method will automatically determine the depth to traverse the object graph.  
		/// This method was generated after analyzing the foreign keys on all related tables of this row,
		/// as well as analyzing the related tables for foreign keys back to this table.
		/// </summary>
		/// <remarks>
		/// A database Transaction is created by this method. You must Commit() or Rollback() the transaction
		/// and close the connection afterwards. Otherwise, you may experience connection pool starvation.
		/// Failure to clean up connections correctly can also lead to memory leaks.
		/// </remarks>
		/// <param name="entityCollection">DeepSave a set of QLTB.Entities.CauHinhMail objects.</param>
		/// <param name="deepSaveType">Type of deep save operation (Including Collections, Excluding Collections).</param>
		/// <param name="childTypes">CauHinhMail Array of Types To Include Or Exclude From Deep Save</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<CauHinhMail> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepSave");

            // The whole collection must be valid. The exception carries no combined error list,
            // unlike the other batch methods.
            if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "DeepSave");

            bool retval = false;
            
            bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				   // One transaction covers every graph in the collection. A failure in any one
				   // rolls back all of them.
				   retval = DataRepository.CauHinhMailProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
                // Commit only when this call created the transaction.
                if (!hasTransaction && ((transactionManager != null) && (transactionManager.IsOpen)))
					transactionManager.Commit();
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();

                if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			// The provider's result, or false when a failure was swallowed.
			return retval;
		} // end DeepSave()
		#endregion
	} // end class
} // end namespace
