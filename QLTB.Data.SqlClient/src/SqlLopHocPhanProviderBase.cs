/*
 * Reads and writes LopHocPhan rows in SQL Server through the Enterprise Library SqlDatabase.
 * Nearly every operation follows one sequence: build a SqlDatabase from the stored connection
 * string, get a command from StoredProcedureProvider.GetCommandWrapper, add parameters, raise
 * OnDataRequesting, then run the command. It runs on the TransactionManager when one is passed and
 * directly on the database otherwise, after which OnDataRequested is raised. Read methods fill a
 * TList through LopHocPhanProviderBaseCore.Fill and take a total count from a second result set
 * when one is returned. Insert and Update reset the entity's original key and call AcceptChanges,
 * while BulkInsert skips commands and events and copies Added entities with SqlBulkCopy.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Entities = QLTB.Entities;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Data.SqlClient
{
	///<summary>
	/// This class is the Sql Server implementation of the LopHocPhanProviderBase.	
	///</summary>
	public abstract class SqlLopHocPhanProviderBase : LopHocPhanProviderBase
	{		
		/// <summary>
		/// Every data method builds a new SqlDatabase from this string, and BulkInsert also uses it
		/// when no open transaction is given, so a change made through the property applies from
		/// the next call on.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to GetCommandWrapper by every command-based method except the filter-parameter
		/// Find overload, which uses a different GetCommandWrapper overload that does not take it.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Held only for the ProviderInvariantName property; no method in this class reads it.
		/// </summary>
		private string _providerInvariantName;
		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlLopHocPhanProviderBase"/> class.
		/// </summary>
		public SqlLopHocPhanProviderBase()
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlLopHocPhanProviderBase"/> class.
		/// </summary>
		public SqlLopHocPhanProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The parameterless constructor leaves these fields at null and false, so
			// ConnectionString must be set before any data method runs.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
		  get{return _connectionString;}
		  set{_connectionString = value;}
		}
		
		/// <summary>
		/// Gets or sets the flag to determine if the provider should use stored procedures or not.
		/// </summary>
		/// <value>The flag indicating if to use stored procedures.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name.
		/// </summary>
		/// <value>The provider invariant name.</value>
		public string ProviderInvariantName
		{
		  get { return _providerInvariantName; }
		  set { _providerInvariantName = value; }	
		}
		#endregion

        #region Delete

        /// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
        /// <remarks>Deletes based on primary key(s).</remarks>
        /// <param name="_maLopHp">. Primary Key.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        public override bool Delete(TransactionManager transactionManager, string _maLopHp)
        {
            // Deletes by primary key only; the key is sent as an AnsiString parameter, the same
            // type the other methods use for MaLopHp.
            SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LopHocPhan_Delete", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, _maLopHp);

            this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

            int results = 0;
            // With a TransactionManager the delete joins its connection and transaction; without
            // one the database runs the command on its own.
            if (transactionManager != null)
            {
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }
            // Tracking is stopped for the deleted key whether or not a row was actually removed,
            // so a later load of the same key cannot return the cached entity.
            if (DataRepository.Provider.EnableEntityTracking)
            {
                var key = EntityLocator.ConstructKeyFromPkItems(typeof(LopHocPhan), _maLopHp);
                EntityManager.StopTracking(key);
            }
            this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

            // A result of 0 means no row matched and gives false. Any other value goes through
            // Convert.ToBoolean, which is true for every nonzero number, so 1 gives true and so
            // does -1.
            if (results == 0)
            {
                return false;
            }
            commandWrapper = null;
			
            return Convert.ToBoolean(results);
        }
        #endregion
		
		#region Find

        /// <summary>
        /// Returns rows meeting the whereClause condition from the DataSource.
        /// </summary>
        /// <param name="whereClause">The whereClause.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
        /// <returns>Returns a typed collection of LopHocPhan objects.</returns>
        public override TList<LopHocPhan> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
        {
            // -1 marks the total as unknown; it stays -1 on the early return below and whenever
            // the command returns no second result set.
            count = -1;
            // A clause containing a semicolon returns an empty list without touching the database;
            // a null clause throws NullReferenceException here.
            if (whereClause.IndexOf(";") > -1) return new TList<LopHocPhan>();

            SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LopHocPhan_Find", _useStoredProcedure);
            bool searchUsingOR = false;
            // The flag is set once for the whole clause, so the search treats all conditions as OR
            // or all as AND; only an upper-case " OR " after the first character sets it.
            if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
            database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
            // All three filters start as DBNull, so any column the clause does not name is sent as
            // null.
            database.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, System.DBNull.Value);
            database.AddInParameter(commandWrapper, "@TenLopHp", DbType.String, System.DBNull.Value);
            database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, System.DBNull.Value);

            // Turns the clause into one item per condition and lowercases everything, values
            // included. Example: "MaLopHp = 'L01' AND MaCanBo = 'CB2'" becomes the items "malophp
            // = 'l01'" and " macanbo = 'cb2'".
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            string[] items = whereClause.ToLower().Split('|');
            char[] delims = { '=' };
            char[] trims = { '\'' };
            foreach (string whereStr in items)
            {
                // A name must be followed by a space or '=' to match. The item is then stripped by
                // name length (7 for malophp and macanbo, 8 for tenlophp), then '=', then blanks
                // and quotes. For example, "malophp = 'l01'" becomes " = 'l01'", then " 'l01'",
                // then "l01". Any unrecognised item throws ArgumentException.
                if (whereStr.Trim().StartsWith("malophp " ) || whereStr.Trim().StartsWith("malophp=" )) 
                    database.SetParameterValue(commandWrapper, "@MaLopHp", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
                else if (whereStr.Trim().StartsWith("tenlophp " ) || whereStr.Trim().StartsWith("tenlophp=" )) 
                    database.SetParameterValue(commandWrapper, "@TenLopHp", whereStr.Trim().Remove(0, 8).Trim().TrimStart(delims).Trim().Trim(trims));
                else if (whereStr.Trim().StartsWith("macanbo " ) || whereStr.Trim().StartsWith("macanbo=" )) 
                    database.SetParameterValue(commandWrapper, "@MaCanBo", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
                else
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereStr);
            }
			
            IDataReader reader = null;
			
            TList<LopHocPhan> tmp = new TList<LopHocPhan>();
			
            try
            {
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }			
				
                // start and pageLength are handed to Fill, which reads the first result set into
                // tmp.
                LopHocPhanProviderBaseCore.Fill(reader, tmp, start, pageLength);
                // The total comes from the first column of a second result set when the command
                // returns one.
                if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
            }
            finally
            {
                // The reader is closed in finally, so it is released even when execution, Fill or
                // an event handler throws.
                if (reader != null) reader.Close();
                commandWrapper = null;
            }
            return tmp;
        }
        /// <summary>
        /// Returns rows meeting the filter parameters from the DataSource.
        ///</summary>
        ///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        ///<param name="parameters">A <see cref="IFilterParameterCollection"/> object.</param>
        ///<param name="orderBy">The sort expression.</param>
        ///<param name="start">Row number at which to start reading.</param>
        ///<param name="pageLength">Number of rows to return.</param>
        ///<param name="count">out. The number of rows in the DataSource.</param>
        ///<returns>Returns a typed collection of LopHocPhan objects.</returns>
		public override TList<LopHocPhan> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null filter collection is replaced by an empty one, so the command is built with
			// no filter parameters.
			SqlFilterParameterCollection spParamsCollection = null;
			if (parameters != null)
				spParamsCollection = parameters.GetParameters();
			else
				spParamsCollection = new SqlFilterParameterCollection();
								
            SqlDatabase database = new SqlDatabase(_connectionString);
            // This overload passes the column type, filters, sort expression, start and page
            // length to GetCommandWrapper instead of _useStoredProcedure, and Fill below reads
            // every returned row rather than applying start and pageLength itself.
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LopHocPhan_Find_Dynamic", typeof(LopHocPhanColumn), spParamsCollection, orderBy, start, pageLength);

			// Each filter is added as an input parameter under its own name, type and value, in
			// collection order.
			for (int i = 0; i < spParamsCollection.Count; i++)
			{
				SqlFilterParameter p = spParamsCollection[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}
			
            IDataReader reader = null;
			
            TList<LopHocPhan> tmp = new TList<LopHocPhan>();
            try
            {
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }			
				
                LopHocPhanProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
                // The count defaults to the rows actually read and is replaced by a second result
                // set when present. For example, 12 rows and no second set gives 12.
                count = tmp.Count;
                if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }
            return tmp;
        }
        #endregion
		
        #region GetAll

        /// <summary>
        /// Gets all rows from the DataSource.
        /// </summary>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
        /// <returns>Returns a typed collection of LopHocPhan objects.</returns>
        public override TList<LopHocPhan> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
        {
            // The list command takes no parameters; start and pageLength only shape what Fill
            // keeps.
            SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LopHocPhan_Get_List", _useStoredProcedure);

            IDataReader reader = null;
			
            TList<LopHocPhan> tmp = new TList<LopHocPhan>();
            try
            {
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));

                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                LopHocPhanProviderBaseCore.Fill(reader, tmp, start, pageLength);
                // Set after Fill, so it stays -1 unless a second result set carries a total.
                count = -1;
                if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);		
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }
            return tmp;
        }
        #endregion
        
        #region GetPaged

        /// <summary>
        /// Gets a page of rows from the DataSource.
        /// </summary>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
        /// <returns>Returns a typed collection of LopHocPhan objects.</returns>
        public override TList<LopHocPhan> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
        {
            SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LopHocPhan_GetPaged", _useStoredProcedure);
            // For text commands, each occurrence of SqlUtil.PAGE_INDEX in the command text gets
            // the first 8 hex digits of a new Guid appended, so the name differs on every call.
            // For example, PAGE_INDEX followed by "3f9a1c2b".
            if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
            {
                commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
            }

            // The where clause and sort expression go to the command as plain string parameters;
            // start is sent as @PageIndex and pageLength as @PageSize.
            database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
            database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
            database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
            database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
            IDataReader reader = null;
            TList<LopHocPhan> tmp = new TList<LopHocPhan>();
            try
            {
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));

                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
                // Paging is requested through the parameters above, so Fill keeps every row
                // returned. The count starts at that row count and is replaced by the second
                // result set when one is present.
                LopHocPhanProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
                count = tmp.Count;
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged; the finally block still closes the
                // reader.
                throw;
            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }
            return tmp;
        }
        #endregion

        #region GetByMaLopHp

        /// <summary>
        /// Gets rows from the datasource based on the MaLopHp index.
        /// </summary>
        /// <param name="_maLopHp">. Primary Key.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
        /// <returns>Returns an instance of the LopHocPhan class.</returns>
        public override LopHocPhan GetByMaLopHp(TransactionManager transactionManager, string _maLopHp, int start, int pageLength, out int count)
        {
            // Looks up a single row by primary key; start and pageLength are still handed to Fill.
            SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LopHocPhan_GetByMaLopHp", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, _maLopHp);
            IDataReader reader = null;
            TList<LopHocPhan> tmp = new TList<LopHocPhan>();
            try
            {
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaLopHp", tmp));

                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
                LopHocPhanProviderBaseCore.Fill(reader, tmp, start, pageLength);
                count = -1;
                // count stays -1 unless the command returns a second result set.
                if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaLopHp", tmp));
            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }
            // Exactly one row returns that entity and no rows returns null. Two or more rows fall
            // through to the DataException below, since the key is expected to be unique.
            if (tmp.Count == 1)
            {
                return tmp[0];
            }
            
			if (tmp.Count == 0)
			{
				return null;
			}
			
            throw new DataException("Cannot find the unique instance of the class.");
        }
        #endregion
        
        #region BulkInsert
        /// <summary>
        /// Copies only entities in the Added state in one SqlBulkCopy pass with CheckConstraints
        /// on, without raising the data events. Entities are marked unchanged only after the copy
        /// succeeds; if WriteToServer throws, every entity keeps its state.
        /// </summary>
        public override void BulkInsert(TransactionManager transactionManager, TList<LopHocPhan> entities)
        {
            System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
            
            // An open TransactionManager supplies its connection and transaction, cast with as to
            // the SqlClient types, so the copy commits or rolls back with that transaction.
            if (transactionManager != null && transactionManager.IsOpen)
            {
                System.Data.SqlClient.SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
                System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
                bulkCopy = new System.Data.SqlClient.SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
            }
            else
            {
                // Without an open transaction, SqlBulkCopy opens its own connection from the
                // stored connection string.
                bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
            }
            
            // Timeout in seconds for the whole copy.
            bulkCopy.BulkCopyTimeout = 360;
            bulkCopy.DestinationTableName = "LopHocPhan";

            DataTable table = new DataTable();

            // Column names in the in-memory table match the destination names used in the mappings
            // below. MaLopHP and MaCanBo disallow nulls, while TenLopHP allows them.
            DataColumn dcMaLopHp = table.Columns.Add("MaLopHP", typeof(System.String));
            dcMaLopHp.AllowDBNull = false;
            DataColumn dcTenLopHp = table.Columns.Add("TenLopHP", typeof(System.String));
            dcTenLopHp.AllowDBNull = true;
            DataColumn dcMaCanBo = table.Columns.Add("MaCanBo", typeof(System.String));
            dcMaCanBo.AllowDBNull = false;
            bulkCopy.ColumnMappings.Add("MaLopHP", "MaLopHP" );
            bulkCopy.ColumnMappings.Add("TenLopHP", "TenLopHP" );
            bulkCopy.ColumnMappings.Add("MaCanBo", "MaCanBo" );
            foreach (LopHocPhan entity in entities)
            {
                // Entities that are not Added are left out, so unchanged or modified entities in
                // the list are never written here.
                if(entity.EntityState != EntityState.Added)
                {
                    continue;
                }
    
                DataRow row = table.NewRow();
                    
                row["MaLopHP"] = entity.MaLopHp;
                row["TenLopHP"] = entity.TenLopHp;
                row["MaCanBo"] = entity.MaCanBo;
                table.Rows.Add(row);
            }

            try
            {
                bulkCopy.WriteToServer(table);
            }
            finally
            {
                bulkCopy.Close();
            }
            
            // Reached only after WriteToServer has returned, and uses the same Added filter as the
            // first loop, so exactly the copied entities get AcceptChanges.
            foreach (LopHocPhan entity in entities)
            {
                if(entity.EntityState != EntityState.Added)
                {
                    continue;
                }
                
                entity.AcceptChanges();
            }
        }
        #endregion
		
        #region Insert Methods

        /// <summary>
        /// Inserts a LopHocPhan object into the database.
        /// </summary>
        /// <param name="entity">A <see cref="LopHocPhan"/> object.</param>
        /// <returns>A boolean indicating if the operation succeeded.</returns>
        public override bool Insert(TransactionManager transactionManager, LopHocPhan entity)
        {
            // Sends MaLopHp and MaCanBo as AnsiString and TenLopHp as String, matching the
            // parameter types used by Find and Update.
            SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LopHocPhan_Insert", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, entity.MaLopHp);
            database.AddInParameter(commandWrapper, "@TenLopHp", DbType.String, entity.TenLopHp);
            database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, entity.MaCanBo);
            int results = 0;

            this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

            if (transactionManager != null)
            {
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }
            // The key just written becomes the original key, so a later Update can locate this row
            // even if MaLopHp is changed before then. This and AcceptChanges run whatever the
            // affected-row count was.
            entity.OriginalMaLopHp = entity.MaLopHp;
			
            entity.AcceptChanges();
			
            this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
            // 0 rows affected gives false; any nonzero count gives true.
            return Convert.ToBoolean(results);
        }
        #endregion

        #region Update Methods

        /// <summary>
        /// Updates an existing row in the DataSource.
        /// </summary>
        /// <param name="entity">The LopHocPhan object to update.</param>
        /// <returns>Returns a flag indicating success.</returns>
        public override bool Update(TransactionManager transactionManager, LopHocPhan entity)
        {
            SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LopHocPhan_Update", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, entity.MaLopHp);
            // Passing both keys lets the command find the row by its old key while writing the new
            // one. For example, a row loaded as L01 and changed to L02 sends @MaLopHp = L02 and
            // @OriginalMaLopHp = L01.
            database.AddInParameter(commandWrapper, "@OriginalMaLopHp", DbType.AnsiString, entity.OriginalMaLopHp);
            database.AddInParameter(commandWrapper, "@TenLopHp", DbType.String, entity.TenLopHp);
            database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, entity.MaCanBo);
            int results = 0;
            this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
            if (transactionManager != null)
            {
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }
            // Tracking is stopped using the entity's current tracking key before the original key
            // and change state are reset below.
            if (DataRepository.Provider.EnableEntityTracking)
            {
                EntityManager.StopTracking(entity.EntityTrackingKey);
            }
            // After the update the new key becomes the original, so in the L01 to L02 example a
            // later Update sends L02 as both values.
            entity.OriginalMaLopHp = entity.MaLopHp;
			
            entity.AcceptChanges();
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
