using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using System.ComponentModel; // for DataObjectAttribute

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;


namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the SqlClient implementation of the SqlQuyenCanBoProviderBase.
	/// </summary>
	public abstract class SqlQuyenCanBoProviderBase : QuyenCanBoProviderBase
	{
		#region Private members
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		///		Initializes a new instance of the <see cref="SqlQuyenCanBoProviderBase"/> class.
		/// </summary>
		public SqlQuyenCanBoProviderBase()
		{
		}
		
		/// <summary>
		///		Initializes a new instance of the <see cref="SqlQuyenCanBoProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string used to connect to the database.</param>
		/// <param name="useStoredProcedure">
		///		true if the provider should use stored procedures whenever possible;
		///		otherwise, false.
		/// </param>
		/// <param name="providerInvariantName">The data provider's invariant name.</param>
		public SqlQuyenCanBoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		/// <summary>
		///		Gets the connection string used to connect to the database.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		///		Gets a value indicating whether the provider should use stored procedures whenever possible.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		///		Gets the data provider's invariant name.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return this._providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#region Delete Methods
	
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	Internally, this method calls the <c>QuyenCanBo_Delete</c> stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maQuyen">Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		///	Use the <see cref="StoredProcedureProvider"/> class whenever possible as opposed to raw SQL queries.
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, int _maQuyen)
		{
			Database database = new SqlDatabase(_connectionString);
		
		
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuyenCanBo_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaQuyen", System.Data.DbType.Int32, _maQuyen);

			// Requesting and requested events wrap each execution, so handlers see the command
			// before and after it runs.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
		
			int results = 0;
			string entityKey = null;
			// With a transaction manager the command joins its connection and transaction;
			// otherwise it runs on its own connection from the connection string.
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking stops even when no row was deleted, so a cached entity for this key is
			// dropped either way.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(QuyenCanBo), _maQuyen);
				EntityManager.StopTracking(entityKey);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows reports false, meaning no row had this key.
			if (results == 0)
			{
				return false;
			}
			commandWrapper = null;
		
			return System.Convert.ToBoolean(results);
		}	
		#endregion

		#region Find Methods
	
		/// <summary>
		///	Gets a list of rows from the DataSource based on the WHERE clause.
		/// </summary>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)  
		///	Example: "FirstName = 'John' AND LastName = 'Smith'"
		///	String values must be enclosed in single quotes
		///	If you are not using a stored procedure, 
		///	you can use a real column name like this:
		///	<c>"CategorySourceValue.CategoryID = 72"</c>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies a SQL WHERE clause.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging length.</param>
		/// <param name="count">Overall count</param>
		/// <returns>Returns a typed collection of <c>QuyenCanBo</c> objects.</returns>
		///	<remarks>This method internally uses the strongly typed <see cref="QLTB.Entities.QuyenCanBoColumn"/> class.</remarks>
		public override QLTB.Entities.TList<QuyenCanBo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing any semicolon yields an empty list and leaves count at -1,
			// without touching the database.
			if (whereClause.IndexOf(";") > -1) return new TList<QuyenCanBo>(); //simple protect
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuyenCanBo_Find", _useStoredProcedure);

			bool searchUsingOR = false;
			// A single " OR " anywhere switches the whole search to OR semantics, so mixed AND/OR
			// clauses cannot be expressed.
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);

			// Both filters start as DBNull so that a column missing from the where clause is sent
			// as null.
			database.AddInParameter(commandWrapper, "@MaQuyen", DbType.Int32, System.DBNull.Value); 
			database.AddInParameter(commandWrapper, "@TenQuyen", DbType.String, System.DBNull.Value); 
			
			// Splitting on " AND " and " OR " only works with capitalized, space-padded operators;
			// a lowercase "and" stays inside one fragment and fails the column match below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Fragments are lowercased, so string values reach @TenQuyen in lower case. A repeated
			// column overwrites the earlier value. Any fragment naming another column, or an empty
			// fragment from an empty clause, throws ArgumentException.
			foreach (String match in whereClause.ToLower().Split('|'))
			{
				if (match.Trim().StartsWith("maquyen ") || match.Trim().StartsWith("maquyen="))
				{
					// Remove(0, 7) drops the "maquyen" prefix and the rest strips "=", spaces and
					// quotes. For example, "maquyen = '5'" becomes "5". Only the "=" operator is
					// understood; "maquyen > 5" passes "> 5".
					database.SetParameterValue(commandWrapper, "@MaQuyen", match.Trim().Remove(0, 7).Trim().TrimStart('=').Trim().Trim('\'')		); 
				}
				else if (match.Trim().StartsWith("tenquyen ") || match.Trim().StartsWith("tenquyen="))
				{
					// Remove(0, 8) drops the "tenquyen" prefix. For example, "tenquyen='abc'"
					// becomes "abc".
					database.SetParameterValue(commandWrapper, "@TenQuyen", match.Trim().Remove(0, 8).Trim().TrimStart('=').Trim().Trim('\'')		); 
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + match);
				}
			}

			IDataReader reader = null;
			QLTB.Entities.TList<QuyenCanBo> tmp = new QLTB.Entities.TList<QuyenCanBo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{			
					// create the DataAccessLayer Objects and Set Properties
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Read all records into a generic list
				QuyenCanBoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// Here count stays -1 unless a second result set supplies the total.
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
			
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return tmp;
		}
		/// <summary>
		///	Gets a list of rows from the DataSource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">An IFilterParameterCollection object having a collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">An expression which defines the sort criteria and sort direction.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging length.</param>
		/// <param name="count">Overall count</param>
		/// <returns>Returns a typed collection of <c>QuyenCanBo</c> objects.</returns>
		///	<remarks>This method internally uses the strongly typed <see cref="QLTB.Entities.QuyenCanBoColumn"/> class.</remarks>
		public override QLTB.Entities.TList<QuyenCanBo> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
                
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuyenCanBo_Find_Dynamic", typeof(QLTB.Entities.QuyenCanBoColumn), sqlParams, orderBy, start, pageLength);

			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter p = sqlParams[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}
		
			QLTB.Entities.TList<QuyenCanBo> tmp = new QLTB.Entities.TList<QuyenCanBo>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{			
					// create the DataAccessLayer Objects and Set Properties
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Read all records into a generic list
				QuyenCanBoProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// Count falls back to the number of rows read when no second result set carries a
				// total.
				count = tmp.Count;
				
				// The total comes from the first column of the first row of the second result set.
				// If that set is empty, the earlier count stays.
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
			
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return tmp;
		}
		#endregion

		#region Get Methods
	
		/// <summary>
		///	Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging length.</param>
		/// <param name="count">Overall count</param>
		/// <returns>Returns a typed collection of QuyenCanBo objects.</returns>
		public override QLTB.Entities.TList<QuyenCanBo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuyenCanBo_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
		
			QLTB.Entities.TList<QuyenCanBo> tmp = new QLTB.Entities.TList<QuyenCanBo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{			
					// create the DataAccessLayer Objects and Set Properties
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Read all records into a generic list
				QuyenCanBoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// -1 means the total was not reported by the query.
				count = -1;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return tmp;
		}
		#endregion

		#region GetPaged Methods
			
		/// <summary>
		///	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies a SQL WHERE clause.</param>
		/// <param name="orderBy">An expression which defines the sort criteria and sort direction.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging length.</param>
		/// <param name="count">Overall count</param>
		/// <returns>Returns a typed collection of QuyenCanBo objects.</returns>
		public override QLTB.Entities.TList<QuyenCanBo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuyenCanBo_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null) // SqlCommand
			{
				// In text mode the page-index placeholder gets an 8-character random suffix, so
				// each command text uses a distinct name for it.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
			// The start argument is passed as @PageIndex, so the server does the paging; the
			// client then reads every returned row.
			database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
		
			System.Data.IDataReader reader = null;
			QLTB.Entities.TList<QuyenCanBo> tmp = new QLTB.Entities.TList<QuyenCanBo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					// Execute the stored procedure	
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Read all records into a generic list
				QuyenCanBoProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// Count falls back to the number of rows on this page when no second result set
				// carries a total.
				count = tmp.Count;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
				
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
			} 
			catch (System.Exception)
			{
				throw;
			} 
			finally
			{
				if (reader != null) reader.Close();
			commandWrapper = null;
			}

			return tmp;
		}
		/// <summary>
		///	Gets rows from the datasource based on the _maQuyen index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maQuyen">Key.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging length.</param>
		/// <param name="count">Overall count</param>
		/// <returns>A <see cref="QuyenCanBo"/> object.</returns>
		/// <remarks>
		///	Internally, this method calls the <c>QuyenCanBo_GetByMaQuyen</c> stored procedure.
		/// </remarks>
		public override QuyenCanBo GetByMaQuyen(TransactionManager transactionManager, int _maQuyen, int start, int pageLength, out int count)
		{
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuyenCanBo_GetByMaQuyen", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@MaQuyen", System.Data.DbType.Int32, _maQuyen);
			
			IDataReader reader = null;
			
			QLTB.Entities.TList<QuyenCanBo> tmp = new QLTB.Entities.TList<QuyenCanBo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaQuyen", tmp));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{			
					// create the DataAccessLayer Objects and Set Properties
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Read all records into a generic list
				QuyenCanBoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// -1 means the total was not reported by the query.
				count = -1;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaQuyen", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
		
			// Zero rows gives null and one row gives that entity. More than one row for the key
			// throws DataException, because the key is meant to be unique.
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
		#region BulkInsert
		/// <summary>
		///	Performs a bulk insert of a collection of QuyenCanBo objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A collection of <c>QuyenCanBo</c> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, QLTB.Entities.TList<QuyenCanBo> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// Only an open transaction manager is used; a closed one falls back to a separate
			// connection outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// Create the SqlBulkCopy object
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which it would otherwise skip.
				bulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else // Not inside a transaction
			{
				// Create the SqlBulkCopy object
				bulkCopy = new SqlBulkCopy(this.ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds, so 360 gives six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "QuyenCanBo";
			
			System.Data.DataTable table = new System.Data.DataTable();
			DataColumn _pkDataColumn;
			DataColumn _currentDataColumn;
			DataRow row;

			// MaQuyen is copied from the entity as is, so bulk-inserted rows carry caller-chosen
			// keys, unlike Insert.
			_pkDataColumn = table.Columns.Add("MaQuyen", typeof(int));
			_pkDataColumn.AllowDBNull = false;
			_currentDataColumn = table.Columns.Add("TenQuyen", typeof(string));
			_currentDataColumn.AllowDBNull = true;
			
			// The mappings tie each DataTable column to the same-named column in the QuyenCanBo
			// table.
			bulkCopy.ColumnMappings.Add("MaQuyen", "MaQuyen");
			bulkCopy.ColumnMappings.Add("TenQuyen", "TenQuyen");

			foreach (QLTB.Entities.QuyenCanBo entity in entities)
			{
				// Only entities in the Added state are copied; others in the list are skipped
				// silently.
				if (entity.EntityState == EntityState.Added)
				{
					row = table.NewRow();
					row["MaQuyen"] = entity.MaQuyen;
					row["TenQuyen"] = entity.TenQuyen;
					table.Rows.Add(row);
				}
			}

			try
			{
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}
			// Added entities are accepted only after WriteToServer returns. If the copy throws,
			// every entity keeps its Added state.
			foreach (QLTB.Entities.QuyenCanBo entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion

		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="QuyenCanBo"/> object into the datasource using a SqlCommand that returns the primary key created by the datasource in an output parameter.
		/// </summary>
		/// <remarks>
		/// After inserting the <see cref="QuyenCanBo"/> object, the property <see cref="IEntity.IsNew"/> becomes false.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="QuyenCanBo"/> object to insert. Must not be null.</param>
		/// <returns>True if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, QLTB.Entities.QuyenCanBo entity)
		{

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuyenCanBo_Insert", _useStoredProcedure);

            // MaQuyen is an output parameter filled by the database, so any MaQuyen already set on
            // the entity is ignored.
            database.AddOutParameter(commandWrapper, "@MaQuyen", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@TenQuyen", DbType.String, entity.TenQuyen);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
		
			object _maQuyen = database.GetParameterValue(commandWrapper, "@MaQuyen");
			// The cast throws if the procedure leaves @MaQuyen null, and that happens before
			// AcceptChanges, so the entity keeps its pending state.
			entity.MaQuyen = (int)_maQuyen;
			
		
			// AcceptChanges runs regardless of the affected-row count, so the entity is marked
			// unchanged even if results is zero.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return System.Convert.ToBoolean(results);
		}
		
		#endregion

		#region Update Methods
		
		/// <summary>
		/// Updates <see cref="QuyenCanBo"/> object in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="QuyenCanBo"/> object to Update. Must not be null.</param>
		/// <returns>True if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, QLTB.Entities.QuyenCanBo entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuyenCanBo_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@MaQuyen", System.Data.DbType.Int32, entity.MaQuyen);
			database.AddInParameter(commandWrapper, "@TenQuyen", System.Data.DbType.String, entity.TenQuyen);

			int results = 0;

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The tracked copy is dropped so that later lookups do not return the pre-update
			// instance.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// The entity is marked unchanged even when no row matched, for example when the key no
			// longer exists.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return System.Convert.ToBoolean(results);
		}
		
		#endregion

	}
	
	
	#region SqlQuyenCanBoProvider

	///<summary>
	/// This class is the SqlClient Implementation of a strongly typed provider for QuyenCanBoProviderBase.
	///</summary>
	///<remarks> 
	/// The methods include are:
	///		Delete, Find, Get, Save
	///</remarks>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlQuyenCanBoProvider : SqlQuyenCanBoProviderBase
	{
		#region Constructors
		
		/// <summary>
		///		Initializes a new instance of the <see cref="SqlQuyenCanBoProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string used to connect to the database.</param>
		/// <param name="useStoredProcedure">
		///		true if the provider should use stored procedures whenever possible;
		///		otherwise, false.
		/// </param>
		/// <param name="providerInvariantName">The data provider's invariant name.</param>
		public SqlQuyenCanBoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
	#endregion
	
}
