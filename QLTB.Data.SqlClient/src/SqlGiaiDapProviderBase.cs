using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Data.SqlClient
{
	///<summary>
	///	The base Sql connection class for the GiaiDap package.
	///</summary>
	public abstract class SqlGiaiDapProviderBase : GiaiDapProviderBase
	{
		#region Private Fields

		/// <summary>
		/// Every method opens its own SqlDatabase from this string, so changing it later affects
		/// only calls made after the change.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion

		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlGiaiDapProviderBase"/> class.
		///</summary>
		public SqlGiaiDapProviderBase()
		{
		}
	
		///<summary>
		/// Initializes a new instance of the <see cref="SqlGiaiDapProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">Flag indicating whether stored procedures are used.</param>
		///<param name="providerInvariantName">The provider invariant name</param>
		public SqlGiaiDapProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion
		
		#region Properties
	
		///<summary>
		///	Gets or sets the ConnectionString for SqlClient
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set { _connectionString = value; }
		}

		///<summary>	
		///	Gets or sets whether to use stored procedures or not.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		///<summary>
		/// Gets or sets the provider invariant name which the EnterpriseLibrary
		/// uses to retrieve the provider factory for DataAccessLogic class.
		/// the values are: System.Data.SqlClient, System.Data.Odbc, System.Data.OleDb, and System.Data.OracleClient.
		/// The default is 'System.Data.SqlClient'.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion

		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary> 		
		///<remarks>
		/// Deletes based on primary key(s).
		///</remarks>			
		///<returns>Returns true if operation suceeded.</returns>	
		///<param name="_maLienHe"></param>
		public override bool Delete(TransactionManager transactionManager, int _maLienHe)
		{
			// A transaction manager, when given, runs the command on its own connection instead of
			// this database.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_Delete", this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaLienHe", DbType.Int32, _maLienHe);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped even when no row was deleted, so a stale cached entity is never
			// returned for this key afterwards.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(GiaiDap), _maLienHe);
				EntityManager.StopTracking(key);	
			}
				
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows means the key was not found; any positive count converts to true.
			if (results == 0)
			{
				return false;
			}
			
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}

		#endregion Delete Methods

		#region Find Methods
		

		/// <summary>
		///		Returns rows meeting the whereclause condition from the <see cref="TList<GiaiDap>"/> class.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply.
		///	A valid Transact-SQL WHERE clause is allowed but should not include the WHERE keyword.					
		/// </param>
		/// <remark>
		/// Operators must be capitalized (OR, AND)
		/// String values must be included in single-quotation marks: ColumnName='Value'
		/// </remark>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList&lt;GiaiDap&gt;"/> class.</returns>
		/// <remarks>
		/// For optimum performance, stored procedures are used instead of passing the where clause into the command text of the SqlCommand.
		/// This means custom SQL statements must be updated in the stored procedures.
		/// </remarks>
		public override TList<GiaiDap> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 if the query returns no second result set or a semicolon ends the search
			// early.
			count = -1;
			// A clause containing a semicolon yields an empty list rather than an error, so
			// callers cannot tell it apart from a search with no matches.
			if (whereClause.IndexOf(";") > -1)
				return new TList<GiaiDap>();
				
			SqlDatabase database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_Find", this.UseStoredProcedure);

			// (Stored Procedure) statements will use the parameter called @WhereClause in their WHERE clause
			// @WhereClause cannot contain "WHERE", "ORDER", "DELETE" or "DROP" ...
			bool searchUsingOR = false;
			
			// OR mode is chosen for the whole clause if any " OR " appears, so mixed AND/OR
			// clauses are treated as all OR.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
				
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// All filter parameters start as DBNull; only columns named in the clause receive a
			// value.
			database.AddInParameter(commandWrapper, "@MaLienHe", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);			
			
			// Splitting on the spaced operators only works when they are upper case, since the
			// lowercasing happens afterwards; "and"/"or" stay inside one condition.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			String[] whereConditions = whereClause.ToLower().Split('|');
			char[] equal = new char[] {'='};
            char[] quote = new char[] {'\''};
            foreach (String condition in whereConditions)
			{
	            if( condition.Trim().StartsWith("malienhe ") || condition.Trim().StartsWith("malienhe=") ) 
	            {
					// Remove(0,8) strips the column name, then the '=' and surrounding quotes.
					// Example: "malienhe = '5'" gives "5". The value is lowercased, so text
					// matches lose their case.
					database.SetParameterValue(commandWrapper, "@MaLienHe", condition.Trim().Remove(0,8).Trim().TrimStart(equal).Trim().Trim(quote));
                }
                else if( condition.Trim().StartsWith("noidung ") || condition.Trim().StartsWith("noidung=") ) 
	            {
					database.SetParameterValue(commandWrapper, "@NoiDung", condition.Trim().Remove(0,7).Trim().TrimStart(equal).Trim().Trim(quote));
                }
                else if( condition.Trim().StartsWith("macanbo ") || condition.Trim().StartsWith("macanbo=") ) 
	            {
					database.SetParameterValue(commandWrapper, "@MaCanBo", condition.Trim().Remove(0,7).Trim().TrimStart(equal).Trim().Trim(quote));
                }
                else if( condition.Trim().StartsWith("ngaycapnhat ") || condition.Trim().StartsWith("ngaycapnhat=") ) 
	            {
					database.SetParameterValue(commandWrapper, "@NgayCapNhat", condition.Trim().Remove(0,11).Trim().TrimStart(equal).Trim().Trim(quote));
                }               
                else
                {
                	// Any condition naming an unknown column, or using an operator other than '=',
                	// aborts the whole search.
                	throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition); 
                }
			}
			
			IDataReader reader = null;
			TList<GiaiDap> rows = new TList<GiaiDap>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging happens client side: Fill skips the first start rows and keeps at most
				// pageLength, while the full result is still read from the server.
				GiaiDapProviderBaseCore.Fill(reader, rows, start, pageLength);
				// The second result set is expected to hold the total row count in its first
				// column.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;

		}

		/// <summary>
		///		Returns rows meeting the whereclause condition from the <see cref="TList<GiaiDap>"/> class.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="ClauseParameterCollection"/> object containing information about the parameters.
		/// You can use this <see cref="ClauseParameterCollection"/> class to add your parameters and their operators. Adding parameters this way
		/// promotes dynamic sql statements and protects against SQL injection attacks.
		/// </param>
		/// <param name="orderby">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Number of rows in the DataSource.</param>
		/// <returns></returns>
		/// <remarks>
		/// This method will invoke a stored procedure called [schema].[GetStoreProcedureName_Find_Dynamic]			
		/// </remarks>
		public override TList<GiaiDap> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParamCollection = null;
			if (parameters != null)
				sqlParamCollection = parameters.GetParameters();
			else
				sqlParamCollection = new SqlFilterParameterCollection();
	
			SqlDatabase database = new SqlDatabase(_connectionString);			

			// Paging and ordering are passed into the command builder here, so Fill below reads
			// every row returned.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_Find_Dynamic", typeof(GiaiDapColumn), sqlParamCollection, orderBy, start, pageLength);

			// Add Clause parameters (if any).
			for(int i=0; i<sqlParamCollection.Count; i++)
			{
				SqlFilterParameter parameter = sqlParamCollection[i];
				// Parameter names come from the collection and must match the placeholders the
				// builder put in the command text.
				database.AddInParameter(commandWrapper , parameter.Name, parameter.DbType, parameter.GetValue());
			}
			
			TList<GiaiDap> rows = new TList<GiaiDap>();
			
			IDataReader reader = null;
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				GiaiDapProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Falls back to the number of rows read when the procedure returns no count result
				// set.
				count = rows.Count;
				
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
						
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
	

		#endregion Find Methods

		#region Get Methods

		///<summary>
		///	Gets All rows from the DataSource.
		///</summary>	
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param> 
		///<param name="count">Number of rows in the DataSource.</param>			
		///<returns>Returns a typed collection of GiaiDap objects.</returns>		
		public override TList<GiaiDap> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_Get_List", this.UseStoredProcedure);
		
			IDataReader reader = null;
			TList<GiaiDap> rows = new TList<GiaiDap>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				GiaiDapProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		///<summary>
		///	Gets a page worth of rows from the DataSource
		///</summary> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		///<param name="whereClause">
		///	It is NOT SQL-injection safe, so you MUST sanitize the value of the whereClause parameter.
		///	It is its used as part of a SQL statement to query against the DataSource.
		///	There is NO NEED to prepend the value with the WHERE keyword when you call this method as the WHERE keyword will be added to the query being generated.
		///</param>
		///<param name="orderBy">
		///	There is NO NEED to prepend the value with the ORDER BY keyword when you call this method as the ORDER BY keyword will be added to the query being generated.
		///	It is NOT SQL-injection safe, so you MUST sanitize the value of the orderBy parameter.
		///	It is its used as part of a SQL statement to query against the DataSource.		
		///</param> 			
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>	
		///<param name="count">Number of rows in the DataSource.</param>			
		///<returns>A <see cref="TList<GiaiDap>"/> instance.</returns>
		public override TList<GiaiDap> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_GetPaged", this.UseStoredProcedure);
			// For text commands, the PAGE_INDEX token gets an 8-character random suffix so each
			// command uses its own name for it.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			// Both strings are placed into the SQL as written, so callers must pass only values
			// they built themselves.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index, not a row offset; the server does the paging, so all
			// returned rows are kept.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<GiaiDap> rows = new TList<GiaiDap>();
		
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				GiaiDapProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		} 

		/// <summary>
		/// 	Gets rows from the datasource based on the MaCanBo key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="_maCanBo"></param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of GiaiDap objects.</returns>
		public override TList<GiaiDap> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_GetByMaCanBo", this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, _maCanBo);
		
			IDataReader reader = null;
			TList<GiaiDap> rows = new TList<GiaiDap>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaCanBo", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging by start and pageLength is applied while reading, on top of whatever rows
				// the procedure returns for this key.
				GiaiDapProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaCanBo", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MaLienHe key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="_maLienHe"></param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="GiaiDap"/> class.</returns>
		public override GiaiDap GetByMaLienHe(TransactionManager transactionManager, int _maLienHe, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_GetByMaLienHe", this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaLienHe", DbType.Int32, _maLienHe);
		
			IDataReader reader = null;
			TList<GiaiDap> rows = new TList<GiaiDap>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaLienHe", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				GiaiDapProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaLienHe", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// A key lookup must give one row; none returns null, and more than one throws
			// DataException.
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
        

		#endregion Get Methods

		#region BulkInsert

		/// <summary>
        /// Bulk inserts all rows in the collection.
        /// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="entities"></param>		
		public override void BulkInsert(TransactionManager transactionManager, TList<GiaiDap> entities)
        {
			SqlBulkCopy bulkCopy = null;
			
			// Inside an open transaction the copy shares its connection and transaction, so it
			// rolls back with the rest; otherwise it commits on its own connection.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints, which a bulk copy
				// skips by default.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout is in seconds, so 360 allows six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "GiaiDap";
			
			DataTable dt = new DataTable();
			// MaLienHe is copied from the entity as is, as Insert sends it.
			DataColumn MaLienHeColumn = dt.Columns.Add("MaLienHe", typeof(System.Int32));
			MaLienHeColumn.AllowDBNull = false;
			DataColumn NoiDungColumn = dt.Columns.Add("NoiDung", typeof(System.String));
			NoiDungColumn.AllowDBNull = true;
			DataColumn MaCanBoColumn = dt.Columns.Add("MaCanBo", typeof(System.String));
			MaCanBoColumn.AllowDBNull = true;
			DataColumn NgayCapNhatColumn = dt.Columns.Add("NgayCapNhat", typeof(System.DateTime));
			NgayCapNhatColumn.AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("MaLienHe", "MaLienHe");
			bulkCopy.ColumnMappings.Add("NoiDung", "NoiDung");
			bulkCopy.ColumnMappings.Add("MaCanBo", "MaCanBo");
			bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
			foreach (GiaiDap entity in entities)
			{
				// Only new entities are copied; modified or deleted ones are ignored, not saved.
				if (entity.EntityState != EntityState.Added) continue;
				
				DataRow dr = dt.NewRow();
				dr["MaLienHe"] = entity.MaLienHe;
				dr["NoiDung"] = entity.NoiDung;
				dr["MaCanBo"] = entity.MaCanBo;
				dr["NgayCapNhat"] = entity.NgayCapNhat;
				dt.Rows.Add(dr);
			}

			// If the copy throws, no entity is accepted, so all stay in the Added state and can be
			// retried.
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach  (GiaiDap entity in entities)
			{
				if (entity.EntityState != EntityState.Added) continue;
				
				// Accepting marks each copied entity unchanged so a later save does not insert it
				// again.
				entity.AcceptChanges();
			}
		}
		
		#endregion
		
		#region Insert Methods
		
		///<summary>
		///	Inserts a GiaiDap object into the datasource using a SqlCommand that calls a stored procedure.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"></param>
		/// <remarks>The [MaLienHe] value is the LienHe's, set by the caller.</remarks>
		public override  bool Insert(TransactionManager transactionManager, GiaiDap entity)
		{
	
			SqlDatabase database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_Insert", this.UseStoredProcedure);
			// The key is the LienHe's, set by the caller, and is sent in as the BulkInsert does.
			database.AddInParameter(commandWrapper, "@MaLienHe", DbType.Int32, entity.MaLienHe);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, entity.NoiDung);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, entity.MaCanBo);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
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

			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion 
		
		#region Update Methods
		
		///<summary>
		///	Updates a GiaiDap object in the datasource using a SqlCommand that calls a stored procedure.
		///</summary> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"></param>		
		public override  bool Update(TransactionManager transactionManager, GiaiDap entity)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.GiaiDap_Update", this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaLienHe", DbType.Int32, entity.MaLienHe);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, entity.NoiDung);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, entity.MaCanBo);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);			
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
			// Tracking for the entity is dropped after the save so a later lookup reloads it
			// rather than returning the cached copy.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
				
			// The entity is marked unchanged even when no row matched; the returned false is the
			// only sign of that.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion 
	} // end class
} // end namespace
