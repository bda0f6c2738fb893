#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;

using QLTB.Data.Bases;
using QLTB.Entities;
using QLTB.Data;
#endregion

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="LienHeProviderBase"/> implementation.
	/// It exposes an abstract data access method that must be implemented within the derived class (the actual provider).
	/// Use this Base class to speed up development of a new provider, IF it inherits from the current SQL Provider.
	/// </summary>
	public abstract class SqlLienHeProviderBase : LienHeProviderBase
	{
		#region Private members

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion Private members

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlLienHeProviderBase"/> class.
		/// </summary>
		public SqlLienHeProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlLienHeProviderBase"/> class.
		/// </summary>
		public SqlLienHeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the connectionString.
		/// </summary>
		/// <value>The connection string used by the provider.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure or dynamic sql..
		/// </summary>
		/// <value><c>true</c> if we're going to use stored procedures; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the name of the invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return this._providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion

		#region Custom Methods
				
		#region Delete Methods
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_maLienHe">. Primary Key.</param>
		/// <exception cref="System.Data.SqlClient.SqlException"></exception>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _maLienHe)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_Delete", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@MaLienHe", DbType.Int32, _maLienHe);
			
			// allow inheriting providers to hook-in
			OnDataRequesting(new CommandEventArgs(dbCommand, "Delete"));
			
			// The number of affected rows. Zero means the key matched nothing.
			int results = 0;

			// With a transaction manager, the command joins that transaction. Otherwise it runs on
			// its own connection from the connection string.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}

			// Tracking for this key is stopped even when no row was deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(LienHe), _maLienHe);
				EntityManager.StopTracking(entityKey);
			}
			
			// allow inheriting providers to hook-in
			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			
			// A delete that affected no rows reports false. Any positive count converts to true.
			if (results == 0)
			{
				return false;
			}

			dbCommand = null;

			return Convert.ToBoolean(results);
		}

		#endregion Delete Methods

		#region Find Methods

		/// <summary>
		/// Find rows in the database that match the parameters.
		/// This overload is special as it is the only one that include the <see cref="TransactionManager"/> parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies a where clause used to search information about the <c>Entity</c> objects. The <c>whereClause</c> should not contain the <c>WHERE</c> keyword.</param>
		/// <param name="start">A zero-based index of the first <c>Entity</c> to return.</param>
		/// <param name="pageLength">The number of <c>Entity</c> rows to return.</param>
		/// <param name="count">An <c>Integer</c> representing the number of rows that the query would return without paging. This is an output variable.</param>
		/// <returns><c>TList</c> collection.</returns>
		/// <remarks>Constructs a sql WHERE clause based on name/value pairs.</remarks>
		public override TList<LienHe> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The value -1 signals "unknown" to callers when no count row comes back, or when the
			// clause is rejected early.
			count = -1;
			
			// Any clause containing a semicolon returns an empty list without running a query, and
			// count keeps its initial -1.
			if (whereClause.IndexOf(";") > -1)
				return new TList<LienHe>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			// One " OR " anywhere in the clause switches the whole search to OR mode, so mixed
			// AND/OR clauses can't be expressed. The index must be greater than zero, so a clause
			// that starts with " OR " does not count.
			if (whereClause.IndexOf(" OR ")>0) searchUsingOR = true;
			
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			// Every filter parameter starts as DBNull, so a column that does not appear in the
			// clause stays unset when the command runs.
			database.AddInParameter(dbCommand, "@MaLienHe", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@TieuDe", DbType.String, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@NoiDung", DbType.String, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@MaCanBo", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@TrangThai", DbType.Boolean, System.DBNull.Value);
			
			// Both connectors become "|" so the clause splits into one "column op value" item per
			// condition. The whole clause is lower-cased, including the values. For example,
			// "MaCanBo = 'CB01' AND TrangThai = 1" yields the items "macanbo = 'cb01'" and "
			// trangthai = 1".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] TempArray = whereClause.ToLower().Split('|');
			char[] sp = {'='};
			char[] sp2 = {'\''};
			foreach (string itemStr in TempArray)
			{
				// Each prefix must be followed by a space or "=", so a column whose name merely
				// starts with another column's name is not matched by mistake.
				if (itemStr.Trim().StartsWith("malienhe ") || itemStr.Trim().StartsWith("malienhe="))
				{
					// Remove(0, 8) drops the 8 letters of "malienhe", then the "=" and the single
					// quotes are trimmed. "malienhe = '12'" becomes "12", which the parameter then
					// receives as its value. The lengths in the branches below (6, 7, 7, 11, 9)
					// follow the same rule and must change if a column name changes.
					database.SetParameterValue(dbCommand, "@MaLienHe", itemStr.Trim().Remove(0, 8).Trim().TrimStart(sp).Trim().Trim(sp2));
				}
				else if (itemStr.Trim().StartsWith("tieude ") || itemStr.Trim().StartsWith("tieude="))
				{
					database.SetParameterValue(dbCommand, "@TieuDe", itemStr.Trim().Remove(0, 6).Trim().TrimStart(sp).Trim().Trim(sp2));
				}
				else if (itemStr.Trim().StartsWith("noidung ") || itemStr.Trim().StartsWith("noidung="))
				{
					database.SetParameterValue(dbCommand, "@NoiDung", itemStr.Trim().Remove(0, 7).Trim().TrimStart(sp).Trim().Trim(sp2));
				}
				else if (itemStr.Trim().StartsWith("macanbo ") || itemStr.Trim().StartsWith("macanbo="))
				{
					database.SetParameterValue(dbCommand, "@MaCanBo", itemStr.Trim().Remove(0, 7).Trim().TrimStart(sp).Trim().Trim(sp2));
				}
				else if (itemStr.Trim().StartsWith("ngaycapnhat ") || itemStr.Trim().StartsWith("ngaycapnhat="))
				{
					database.SetParameterValue(dbCommand, "@NgayCapNhat", itemStr.Trim().Remove(0, 11).Trim().TrimStart(sp).Trim().Trim(sp2));
				}
				else if (itemStr.Trim().StartsWith("trangthai ") || itemStr.Trim().StartsWith("trangthai="))
				{
					database.SetParameterValue(dbCommand, "@TrangThai", itemStr.Trim().Remove(0, 9).Trim().TrimStart(sp).Trim().Trim(sp2));
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + itemStr);
			}

			IDataReader reader = null; 
			TList<LienHe> tmp = new TList<LienHe>();
			try
			{
				// allow inheriting providers to hook-in
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", tmp));
				
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// fill the temporary collection
				LienHeProviderBaseCore.Fill(reader, tmp, start, pageLength);

				// The second result set, when present, holds the total row count before paging.
				// Without it, count stays -1 here.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
				// allow inheriting providers to hook-in
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				dbCommand = null;
			}
			return tmp;
		}

		/// <summary>
		/// Find rows in the database that match the parameters.
		/// This overload is special as it is the only one that include the <see cref="TransactionManager"/> parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Parameters to be used to search.</param>
		/// <param name="orderBy">Specifies a field used to sort the records.</param>
		/// <param name="start">A zero-based index of the first <c>Entity</c> to return.</param>
		/// <param name="pageLength">The number of <c>Entity</c> rows to return.</param>
		/// <param name="count">A <c>Integer</c> representing the number of rows that the query would return without paging. This is an output variable.</param>
		/// <returns>A <see cref="TList&lt;LienHe&gt;"/> object.</returns>
		/// <remarks>Constructs a sql WHERE clause with given parameters and calls a dynamic search command.</remarks>
		public override TList<LienHe> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			
			SqlFilterParameterCollection whereParameters = null;
			// A null filter collection means no conditions. An empty collection is used so the
			// loop below adds no parameters.
			if (parameters == null)
				whereParameters = new SqlFilterParameterCollection();
			else
				whereParameters = parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_Find_Dynamic", typeof(LienHeColumn), whereParameters, orderBy, start, pageLength);
			
			for (int i = 0; i < whereParameters.Count; i++)
			{
				SqlFilterParameter parameter = whereParameters[i];
				database.AddInParameter(dbCommand, parameter.Name, parameter.DbType, parameter.GetValue());
			}
			
			TList<LienHe> tmp = new TList<LienHe>();
			IDataReader reader = null;
			try
			{
				// allow inheriting providers to hook-in
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", tmp));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{				
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				// The dynamic command already receives start and pageLength when it is built. So
				// every returned row is kept, and the list size is used as count unless a second
				// result set supplies the total.
				LienHeProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
				// allow inheriting providers to hook-in
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			return tmp;
		}
				
		#endregion Find Methods
		
		#region Get By Index Methods

		/// <summary> 
		///		Gets All LienHe objects.
		/// </summary>
		/// <param name="start">A zero-based index of the first <c>Entity</c> to return.</param>
		/// <param name="pageLength">The number of <c>Entity</c> rows to return.</param>
		/// <param name="count">A <c>Integer</c> representing the <c> Count</c> demand for all data without paging.</param>
		/// <returns><c>TList&lt;LienHe&gt;</c> class.</returns>
		/// <remarks>This procedure is private and may be modified by the DataAccessLayer provider.</remarks>
		public override TList<LienHe> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_Get_List", _useStoredProcedure);
			IDataReader reader = null; 
			TList<LienHe> tmp = new TList<LienHe>();
			try
			{
				// allow inheriting providers to hook-in
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
								
				// fill the temporary collection
				LienHeProviderBaseCore.Fill(reader, tmp, start, pageLength);
				
				
				// Count is -1 unless the command returns a second result set carrying the total.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
								
				// allow inheriting providers to hook-in
				OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				dbCommand = null;
			}

			return tmp;
		} 
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause"> A System.String value representing the WHERE clause of the TSQL statement.</param>
		/// <param name="orderBy"> A System.String value representing the ORDER BY clause of the TSQL statement.</param>
		/// <param name="start">A zero-based index of the first <c>Entity</c> to return.</param>
		/// <param name="pageLength">The number of <c>Entity</c> rows to return.</param>
		/// <param name="count">A System.Int32 value representing the total row count.</param>
		/// <returns>Returns a typed collection of LienHe objects.</returns>
		public override TList<LienHe> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_GetPaged", _useStoredProcedure);
			if (dbCommand.CommandType == CommandType.Text && dbCommand.CommandText != null)
			{
				// In text mode only, the page-index token in the SQL gets 8 hex characters from a
				// new GUID appended, for example a suffix like "3f9a0c1e". This gives each call a
				// distinct name for it.
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			
			// The where and order-by strings are sent as values for the command to use. They are
			// not parsed here, unlike in Find.
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, (object) whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, (object) orderBy);
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<LienHe> tmp = new TList<LienHe>();
			
			try
			{
				// allow inheriting providers to hook-in
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetPaged", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// fill the temporary collection
				LienHeProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
			
				// This defaults to the page size returned. A count row in the second result set
				// overrides it with the overall total.
				count = tmp.Count;
			
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
				// allow inheriting providers to hook-in
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", tmp));
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return tmp;
		} 
					
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_maCanBo"> A System.String value representing the WHERE clause of the TSQL statement.</param>
		/// <param name="start">A zero-based index of the first <c>Entity</c> to return.</param>
		/// <param name="pageLength">The number of <c>Entity</c> rows to return.</param>
		/// <param name="count">Output paramter representing total number of rows found based on the criterias.</param>
		/// <returns>Returns a typed collection of LienHe objects.</returns>
		public override TList<LienHe> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_GetByMaCanBo", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@MaCanBo", DbType.AnsiString, _maCanBo);
			IDataReader reader = null;
			TList<LienHe> tmp = new TList<LienHe>();
			try
			{
				// allow inheriting providers to hook-in
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByMaCanBo", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// fill the temporary collection
				LienHeProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
				// allow inheriting providers to hook-in
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByMaCanBo", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				dbCommand = null;
			}
			return tmp;
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_maLienHe"> A System.Int32 value representing the WHERE clause of the TSQL statement.</param>
		/// <param name="start">A zero-based index of the first <c>Entity</c> to return.</param>
		/// <param name="pageLength">The number of <c>Entity</c> rows to return.</param>
		/// <param name="count">Output paramter representing total number of rows found based on the criterias.</param>
		/// <returns>Returns a typed collection of LienHe objects.</returns>
		public override LienHe GetByMaLienHe(TransactionManager transactionManager, int _maLienHe, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_GetByMaLienHe", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@MaLienHe", DbType.Int32, _maLienHe);
			IDataReader reader = null;
			TList<LienHe> tmp = new TList<LienHe>();
			try
			{
				// allow inheriting providers to hook-in
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByMaLienHe", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// fill the temporary collection
				LienHeProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);
					}
				}
				// allow inheriting providers to hook-in
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByMaLienHe", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				dbCommand = null;
			}

			// Get Unique Item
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
		/// Inserts all <c>Entity</c> records as a batch in one transaction.
		/// </summary>
		/// <param name="transactionManager">In transactional mode, a <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList{LienHe}"/> object.</param>
		/// <remarks>The performance of doing a bulk load instead saving each entity one-by-one decreases dramatically.
		/// This method is best used with a list of Entity.</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<LienHe> entities)
		{
			SqlBulkCopy bulkCopy = null;

		// When an open transaction exists, the bulk copy uses its connection and transaction, so
		// the rows commit or roll back with it. A transaction manager that is not open is ignored.
		if (transactionManager != null && transactionManager.IsOpen)
		{
			SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
			SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;

			// CheckConstraints makes the server enforce table constraints during the copy.
			bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
		}
		else
		{
			bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
		}

		// The timeout is in seconds, allowing up to six minutes for large batches.
		bulkCopy.BulkCopyTimeout = 360;
		bulkCopy.DestinationTableName = "LienHe";
		
		// The DataTable columns mirror the LienHe table. Nullability matches the entity, so a null
		// MaCanBo, NgayCapNhat or TrangThai fails when the row is added.
		DataTable dataTable = new DataTable();
		
		DataColumn MaLienHe = dataTable.Columns.Add("MaLienHe", typeof(System.Int32));
		MaLienHe.AllowDBNull = false;
		
		DataColumn TieuDe = dataTable.Columns.Add("TieuDe", typeof(System.String));
		TieuDe.AllowDBNull = true;
		
		DataColumn NoiDung = dataTable.Columns.Add("NoiDung", typeof(System.String));
		NoiDung.AllowDBNull = true;
		
		DataColumn MaCanBo = dataTable.Columns.Add("MaCanBo", typeof(System.String));
		MaCanBo.AllowDBNull = false;
		
		DataColumn NgayCapNhat = dataTable.Columns.Add("NgayCapNhat", typeof(System.DateTime));
		NgayCapNhat.AllowDBNull = false;
		
		DataColumn TrangThai = dataTable.Columns.Add("TrangThai", typeof(System.Boolean));
		TrangThai.AllowDBNull = false;
		
			// Mappings are by name, so these strings must match both the DataTable columns and the
			// destination table columns.
			bulkCopy.ColumnMappings.Add("MaLienHe", "MaLienHe");
			bulkCopy.ColumnMappings.Add("TieuDe", "TieuDe");
			bulkCopy.ColumnMappings.Add("NoiDung", "NoiDung");
			bulkCopy.ColumnMappings.Add("MaCanBo", "MaCanBo");
			bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
		
			foreach (LienHe entity in entities)
		{
			// Only entities in the Added state are copied. Unchanged, modified or deleted entities
			// in the list are skipped.
			if (entity.EntityState == EntityState.Added)
			{
				DataRow row = dataTable.NewRow();
				
				row["MaLienHe"] = entity.MaLienHe;
				row["TieuDe"] = entity.TieuDe;
				row["NoiDung"] = entity.NoiDung;
				row["MaCanBo"] = entity.MaCanBo;
				row["NgayCapNhat"] = entity.NgayCapNhat;
				row["TrangThai"] = entity.TrangThai;
				
				dataTable.Rows.Add(row);
			
			}
		}

		// If this throws, no entity has its changes accepted, so the Added state is preserved for
		// a retry.
		try
		{
			bulkCopy.WriteToServer(dataTable);
		}
		finally
		{
			bulkCopy.Close();
		}
			foreach (LienHe entity in entities)
		{
			if (entity.EntityState == EntityState.Added)
			{
				// States are reset only after the whole batch is written, and only for the
				// entities that were actually sent.
				entity.AcceptChanges();
			}
		}

		} //End BulkInsert
		
		#endregion
			
		#region Custom Insert

		/// <summary>
		/// 	Inserts a QLTB.Entities.LienHe object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="entity">QLTB.Entities.LienHe object to insert. May not be null.</param>
		/// <returns>Returns a System.Boolean indicating success or failure.</returns>
		/// <remarks>This methods starts a transaction and inserts the data.</remarks>
		public override bool Insert(TransactionManager transactionManager, LienHe entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_Insert", _useStoredProcedure);
			
			// The key is an output parameter (4 bytes, Int32) filled in by the command. Any
			// MaLienHe already on the entity is not sent.
			database.AddOutParameter(dbCommand, "@MaLienHe", DbType.Int32, 4);
			database.AddInParameter(dbCommand, "@TieuDe", DbType.String, entity.TieuDe);
			database.AddInParameter(dbCommand, "@NoiDung", DbType.String, entity.NoiDung);
			database.AddInParameter(dbCommand, "@MaCanBo", DbType.AnsiString, entity.MaCanBo);
			database.AddInParameter(dbCommand, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(dbCommand, "@TrangThai", DbType.Boolean, entity.TrangThai);
			
			int results = 0;
			// allow inheriting providers to hook-in
			OnDataRequesting(new CommandEventArgs(dbCommand, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			// get the original returned values (like Identity and computed columns)
			object _originalMaLienHe = database.GetParameterValue(dbCommand, "@MaLienHe");
			// This cast requires the command to set @MaLienHe. A DBNull value throws here after
			// the row may already be written.
			entity.MaLienHe = (int) _originalMaLienHe;
			
			// Accepting changes happens only after the generated key is stored on the entity, so
			// the entity leaves the Added state carrying its real key.
			entity.AcceptChanges();
			
			// allow inheriting providers to hook-in
			OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));
			
			// Nonzero affected rows means success.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Custom Update

		/// <summary>
		/// 	Updates a QLTB.Entities.LienHe object in the datasource using a stored procedure.
		/// </summary>
		/// <param name="entity">QLTB.Entities.LienHe object to update. May not be null.</param>
		/// <returns>Returns a System.Boolean indicating success or failure.</returns>
		/// <remarks>This methods starts a transaction and updates the passed entity.</remarks>
		public override bool Update(TransactionManager transactionManager, LienHe entity)
		{			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.LienHe_Update", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@MaLienHe", DbType.Int32, entity.MaLienHe);
			database.AddInParameter(dbCommand, "@TieuDe", DbType.String, entity.TieuDe);
			database.AddInParameter(dbCommand, "@NoiDung", DbType.String, entity.NoiDung);
			database.AddInParameter(dbCommand, "@MaCanBo", DbType.AnsiString, entity.MaCanBo);
			database.AddInParameter(dbCommand, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(dbCommand, "@TrangThai", DbType.Boolean, entity.TrangThai);
			
			int results = 0;
			// allow inheriting providers to hook-in
			OnDataRequesting(new CommandEventArgs(dbCommand, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			// The entity is removed from tracking under its current key before its changes are
			// accepted.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			// The entity is marked unchanged even when no row was updated. The return value is the
			// only sign of that.
			entity.AcceptChanges();
			
			// allow inheriting providers to hook-in
			OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));
			
			// False when the key matched no row.
			return Convert.ToBoolean(results);
		}
		#endregion

		#endregion

	} // end class
} // end namespace
