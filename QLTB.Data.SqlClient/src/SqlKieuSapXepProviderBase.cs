using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="KieuSapXepProviderBase"/> implementation.
	/// It exposes methods to query and execute queries against a SqlClient compatible database.
	/// </summary>
	public abstract class SqlKieuSapXepProviderBase : KieuSapXepProviderBase
	{	
		#region Private Properties
		
		/// <summary>
		/// Each operation builds a new SqlDatabase from this string, so changing ConnectionString
		/// affects every later call.
		/// </summary>
		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlKieuSapXepProviderBase"/> instance.
		/// </summary>
		public SqlKieuSapXepProviderBase()
		{
		}
        /// <summary>
        /// Creates a new <see cref="SqlKieuSapXepProviderBase"/> instance.
        /// </summary>
        /// <param name="connectionString">Connection Srting to Database</param>
        /// <param name="useStoredProcedure">If True, use stored procedure</param>
        /// <param name="providerInvariantName">Provider Invariant Name (System.Data.SqlClient)</param>
        public SqlKieuSapXepProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The stored-procedure flag decides, in every command-wrapper call, whether the named
			// procedure or equivalent text is used.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
			/// <summary>
		/// Gets or sets the ConnectionString
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedures or not.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		/// <summary>
		/// Gets or sets the ProviderInvariantName
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maKieu">. Primary Key.</param>
        public override bool Delete(TransactionManager transactionManager, int _maKieu)
        {
            Database database = new SqlDatabase(_connectionString);

            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KieuSapXep_Delete", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@MaKieu", DbType.Int32, _maKieu);

            // Requesting fires before execution and Requested after it, so handlers can inspect or
            // change the command before it runs.
            OnDataRequesting(new Bases.CommandEventArgs(commandWrapper, "Delete"));

            int results = 0;
            if ((transactionManager != null))
            {
                // A non-null TransactionManager runs the command on that transaction. Otherwise
                // the Database runs it on its own connection.
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }

            if (DataRepository.Provider.EnableEntityTracking)
            {
                // The tracking key is built from the type and primary key, so it matches the key
                // the tracker used for this row without needing the entity instance.
                string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(KieuSapXep), _maKieu);
                EntityManager.StopTracking(entityKey);
            }

            OnDataRequested(new Bases.CommandEventArgs(commandWrapper, "Delete"));

            // A delete that affected no rows returns false, but OnDataRequested has already fired
            // and tracking has already stopped.
            if ((results == 0))
            {
                return false;
            }
            commandWrapper = null;

            return Convert.ToBoolean(results);
        }

        #endregion Delete Methods
		
		#region Find Methods
		
		/// <summary>
		/// Find rows in the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of KieuSapXepEntity objects.</returns>
		/// <remarks>The values of the parameters are used in the filter, and only when set.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The filter criteria. Do not include the WHERE literal when writing the filter criteria. Optional. Specify null or String.Empty value to ignore this parameter.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">[out]An integer value is returned that shows the number of rows that match the filter.</param>
		public override TList<KieuSapXep> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
		
			// count starts at -1 so that it keeps a defined value on the early return and when the
			// procedure returns no total.
			count = -1;
            // A semicolon anywhere in the filter ends the search early. The caller gets an empty
            // list and count stays -1, and no command is built.
            if (whereClause.IndexOf(";") > -1) return new TList<KieuSapXep>();
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KieuSapXep_Find", _useStoredProcedure);
				// OR mode is set only when " OR " appears after position 0, and the match is
				// case-sensitive, so a lowercase " or " leaves it false.
				bool searchUsingOR = false;
			//it's possible to use OR if whereClause Contains " OR "
			if (whereClause.IndexOf(" OR ") > 0) 
				searchUsingOR = true;

							// Every column parameter starts as DBNull, so columns not named in the
							// clause are sent to the procedure as null.
							database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
							database.AddInParameter(commandWrapper, "@MaKieu", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenKieu", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);
				// AND and OR both become the same separator, so each part is one "column op value"
				// term whatever joins it. For example, "MaKieu = 5 AND TenKieu = 'x'" splits into
				// "makieu = 5" and "tenkieu = 'x'".
				whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause is lowercased before matching, values included. A filter of TenKieu
			// = 'ABC' therefore sends "abc" to @TenKieu.
			string[] fieldValues = whereClause.ToLower().Split(new Char[] { '|' });
			char[] splitChar = {'='};
			char[] trimChars = {'\''};
			
			// Each term must start with one of the three column names, followed by a space or '='.
			// Any other term throws ArgumentException before the command runs.
			foreach (string field in fieldValues)
			{			
				if (field.Trim().StartsWith("makieu ") || field.Trim().StartsWith("makieu="))
				{
					// Remove(0,6) drops the "makieu" prefix, then the leading '=' and surrounding
					// single quotes are stripped. For example, "makieu = '5'" becomes "5".
					database.SetParameterValue(commandWrapper, "@MaKieu", field.Trim().Remove(0,6).Trim().TrimStart(splitChar).Trim().Trim(trimChars));
                }
				else if (field.Trim().StartsWith("tenkieu ") || field.Trim().StartsWith("tenkieu="))
				{
					// Remove(0,7) drops "tenkieu". A value that itself contains " and " or " or "
					// was already cut apart at that word by the split above.
					database.SetParameterValue(commandWrapper, "@TenKieu", field.Trim().Remove(0,7).Trim().TrimStart(splitChar).Trim().Trim(trimChars));
                }
                else if (field.Trim().StartsWith("trangthai ") || field.Trim().StartsWith("trangthai="))
                {
                    // Remove(0,9) drops "trangthai". The remaining text is passed as the Boolean
                    // parameter's value.
                    database.SetParameterValue(commandWrapper, "@TrangThai", field.Trim().Remove(0, 9).Trim().TrimStart(splitChar).Trim().Trim(trimChars));
                }
                else
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + field);
            }

            IDataReader reader = null;

            TList<KieuSapXep> rows = new TList<KieuSapXep>();
			try
			{
                OnDataRequesting(new Bases.CommandEventArgs(commandWrapper, "Find", rows));

                if ((transactionManager != null))
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
                // Paging happens here on the client: Fill receives start and pageLength, while the
                // procedure returns every matching row.
                Fill(reader, rows, start, pageLength);

				// The total comes from a second result set when the procedure returns one.
				// Otherwise count keeps its earlier value.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}

                OnDataRequested(new Bases.CommandEventArgs(commandWrapper, "Find", rows));
            }
			finally
			{
				// The reader is closed even when Fill or the result-set read throws. It stays null
				// if execution itself failed.
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			
            return rows;

		}
				
		/// <summary>
		/// Find rows in the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of KieuSapXepEntity objects.</returns>
		/// <remarks>Operators must be used explicitly.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Collection of parameters used to filter the result set.</param>
		/// <param name="orderBy">Specify the column to sort by.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">[out]An integer value is returned that shows the number of rows that match the filter.</param>
		public override TList<KieuSapXep> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilter = null;
			if (parameters == null) 
				sqlFilter = new SqlFilterParameterCollection(); 
			else 
				sqlFilter = parameters.GetParameters();

            Database database = new SqlDatabase(_connectionString);
			
			// The column type, filter, order, start and page length all go into building this
			// command, so Fill below reads every row it returns.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KieuSapXep_Find_Dynamic", typeof(KieuSapXepColumn), sqlFilter, orderBy, start , pageLength);

            // Each filter entry becomes a named input parameter with its own DbType, matching the
            // placeholders in the dynamic command.
            for (int j = 0; j < sqlFilter.Count; j++)
            {
                database.AddInParameter(commandWrapper, sqlFilter[j].Name, sqlFilter[j].DbType, sqlFilter[j].GetValue());
            }

            IDataReader reader = null;

            TList<KieuSapXep> rows = new TList<KieuSapXep>();
            try
            {
                OnDataRequesting(new Bases.CommandEventArgs(commandWrapper, "Find", rows));

                if ((transactionManager != null))
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                // Fill reads from row 0 with no limit because paging is already in the command.
                // For example, a page of 10 rows gives count 10 unless the second result set
                // supplies the full total.
                Fill(reader, rows, 0, int.MaxValue);			
                count = rows.Count;

                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = (int) reader.GetInt32(0);
                    }
                }

                OnDataRequested(new Bases.CommandEventArgs(commandWrapper, "Find", rows));

            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }

            return rows;
		}
		#endregion
		
		#region Get Methods
		
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of KieuSapXepEntity objects.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">[out]An integer value is returned that shows the number of rows that match the filter.</param>
		public override TList<KieuSapXep> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
            Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KieuSapXep_Get_List", _useStoredProcedure);

            IDataReader reader = null;

            TList<KieuSapXep> rows = new TList<KieuSapXep>();
            try
            {
                OnDataRequesting(new Bases.CommandEventArgs(commandWrapper, "GetAll", rows));

                if ((transactionManager != null))
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
                // This command takes no paging parameters, so start and pageLength are applied
                // client-side by Fill.
                Fill(reader, rows, start, pageLength);

                // -1 means no total was returned by the procedure.
                count = -1;
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = (int) reader.GetInt32(0);
                    }
                }

                OnDataRequested(new Bases.CommandEventArgs(commandWrapper, "GetAll", rows));
            }
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// Get rows from the datasource based on the specified WHERE clause, ORDER BY clause and page boundaries.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The filter clause. Do not include the WHERE procedure when writing the filter criteria. Optional. Specify null or String.Empty value to ignore this parameter.</param>
		/// <param name="orderBy">The order-by clause. Do not include the ORDER BY procedure when writing the filter criteria. Optional. Specify null or String.Empty value to ignore this parameter.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of filtered rows.</param>
		public override TList<KieuSapXep> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KieuSapXep_GetPaged", _useStoredProcedure);
			
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// For text commands, the page-index name gets 8 hex characters from a new GUID, so
				// each call uses a name distinct from any other call's.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0,8));
			}

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as @PageIndex, so paging here is by page number as the procedure
			// defines it. The rows come back already paged.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;

            TList<KieuSapXep> rows = new TList<KieuSapXep>();
			try
			{
				OnDataRequesting(new Bases.CommandEventArgs(commandWrapper, "GetPaged", rows));
				if ((transactionManager != null))
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                // Rows arrive pre-paged from the procedure, hence the full read from 0 with
                // int.MaxValue.
                Fill(reader, rows, 0, int.MaxValue);			
                count = rows.Count;

                if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);
                    }
				}
                OnDataRequested(new Bases.CommandEventArgs(commandWrapper, "GetPaged", rows));
            }
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		

		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maKieu">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">[out]An integer value is returned that shows the number of rows that match the filter.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override KieuSapXep GetByMaKieu(TransactionManager transactionManager, int _maKieu, int start, int pageLength, out int count)
		{
            Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KieuSapXep_GetByMaKieu", _useStoredProcedure);
							database.AddInParameter(commandWrapper, "@MaKieu", DbType.Int32, _maKieu);
				
            IDataReader reader = null;

            TList<KieuSapXep> rows = new TList<KieuSapXep>();
            try
            {
                OnDataRequesting(new Bases.CommandEventArgs(commandWrapper, "GetByMaKieu", rows));

                if ((transactionManager != null))
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                // Fill applies start and pageLength even here, so a start past 0 can skip the only
                // matching row and make the method return null.
                Fill(reader, rows, start, pageLength);

                count = -1;
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = (int) reader.GetInt32(0);
                    }
                }
                OnDataRequested(new Bases.CommandEventArgs(commandWrapper, "GetByMaKieu", rows));
            }
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			
            // A primary-key lookup is expected to give at most one row. Zero rows returns null and
            // two or more throws DataException.
            if (rows.Count == 1)
            {
                return rows[0];
            }
            if (rows.Count == 0)
            {
                return null;
            }
            throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion
		
		#region BulkInsert - EXPERIMENTAL!

		/// <summary>
		/// BulkInserts the specied TList{KieuSapXep} with one multi insert command.
		/// </summary>
		/// <remarks>This is an experimental method. Be sure to write unit tests to ensure full functionality when using this method.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object or null.</param>
		/// <param name="entities">The specified <see cref="TList{KieuSapXep}"/>.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList< KieuSapXep > entities)
		{
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null; 
			
			// With no transaction or a closed one, SqlBulkCopy opens its own connection from the
			// connection string. Otherwise it runs on the transaction's connection and
			// transaction, so the copied rows commit or roll back with it.
			if (transactionManager == null || !transactionManager.IsOpen)
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			else
			{
				System.Data.SqlClient.SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
					
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			
			// The timeout is in seconds: 360 seconds is 6 minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = @"KieuSapXep";
			
			DataTable dt = new DataTable();
			
			DataColumn dc;
			
			// MaKieu is sent from the entity's own value, whereas Insert takes the key from the
			// server. The entity must already hold the key it should be stored under.
			dc = dt.Columns.Add("MaKieu", typeof(Int32));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("TenKieu", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("TrangThai", typeof(System.Boolean));
			dc.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("MaKieu", "MaKieu");
			bulkCopy.ColumnMappings.Add("TenKieu", "TenKieu");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
			
			foreach (KieuSapXep entity in entities)
			{
				// Only entities in the Added state are copied. Unchanged, modified and deleted
				// entries are left out of the table.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				DataRow row = dt.NewRow();
								row["MaKieu"] = entity.MaKieu;
								row["TenKieu"] = entity.TenKieu;
								row["TrangThai"] = entity.TrangThai;
				dt.Rows.Add(row);
			}
			
			// All rows go to the server in one call. If it throws, the loop below never runs and
			// no entity is marked as saved.
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// This loop repeats the same Added filter, so it accepts exactly the entities that
			// were copied. Calling AcceptChanges inside the first loop would change their state
			// before the write had succeeded.
			foreach (KieuSapXep entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				// After save, mark entity.
                entity.AcceptChanges();
			}
		}
		#endregion

		#region Insert Methods

		/// <summary>
		/// Inserts a KieuSapXepEntity object.
		/// </summary>
		/// <param name="entity">KieuSapXepEntity object to insert.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        public override bool Insert(TransactionManager transactionManager, KieuSapXep entity)
        {
            Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KieuSapXep_Insert", _useStoredProcedure);
			// @MaKieu is an output parameter of 4 bytes (Int32). The procedure assigns the key, so
			// the entity's current MaKieu is never sent.
			database.AddOutParameter(commandWrapper, "@MaKieu", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@TenKieu", DbType.String, entity.TenKieu);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);

            int results = 0;

            OnDataRequesting(new Bases.CommandEventArgs(commandWrapper, "Insert", entity));

            if ((transactionManager != null))
            {
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }

			// The output value can only be read after the command has executed, so this must stay
			// below the execute branches.
			object _MaKieu = database.GetParameterValue(commandWrapper, "@MaKieu");
			// The new key is stored before AcceptChanges, so the entity is marked saved with its
			// server-assigned identity.
			entity.MaKieu = (int) _MaKieu;

            // After insert, mark entity as saved.
            entity.AcceptChanges();

            OnDataRequested(new Bases.CommandEventArgs(commandWrapper, "Insert", entity));

            // The result is true when the command reports a nonzero row count.
            return Convert.ToBoolean(results);
        }
		#endregion

        #region Update Methods

		/// <summary>
		/// Updates a row in the datasource.
		/// </summary>
		/// <param name="entity">KieuSapXepEntity object to update.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        public override bool Update(TransactionManager transactionManager, KieuSapXep entity)
        {
            Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.KieuSapXep_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaKieu", DbType.Int32, entity.MaKieu);
			database.AddInParameter(commandWrapper, "@TenKieu", DbType.String, entity.TenKieu);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);

            int results = 0;

            // Handlers receive the entity as well as the command, so they can see the values being
            // written.
            OnDataRequesting(new Bases.CommandEventArgs(commandWrapper, "Update", entity));

            if ((transactionManager != null))
            {
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }


            // The old tracking entry is dropped before AcceptChanges, so the tracker does not keep
            // the pre-update instance under this key.
            if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);

            // After save, update existing values and mark as saved.
            entity.AcceptChanges();

            OnDataRequested(new Bases.CommandEventArgs(commandWrapper, "Update", entity));

            return Convert.ToBoolean(results);
        }
		#endregion
	}
	
}
