using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;


namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the SQL Server Client implementation of the ThietBiProviderBase class.
	/// </summary>
	public abstract class SqlThietBiProviderBase : ThietBiProviderBase
	{
		// Private members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SqlThietBiProviderBase class.
		/// </summary>
		public SqlThietBiProviderBase() : base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the SqlThietBiProviderBase class.
		/// </summary>
		public SqlThietBiProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
	
		#region Properties
		
		/// <summary>
		/// Gets or sets the ConnectionString property for the connrecting to the datasource.	
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// Indicates if stored procedure or direct query should be used.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maThietBi">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _maThietBi)
		{
			// A new SqlDatabase is created on each call; nothing is shared between calls except
			// the connection string.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaThietBi", DbType.Int32, _maThietBi);
			// Requesting is raised before the command runs; Requested is raised only if the
			// command and tracking step finish without throwing.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			// Without a transaction manager the command runs on its own connection, outside any
			// caller's transaction.
			if (transactionManager==null)
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			// The deleted row's key is removed from tracking so a cached copy is not handed out
			// later.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string _pkStr = EntityLocator.ConstructKeyFromPkItems(typeof(ThietBi), _maThietBi);
				EntityManager.StopTracking(_pkStr);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// No rows affected means the key did not match, and that is reported as false rather
			// than as an error.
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
		/// Returns an instance of the <see cref="ThietBi"/> class using sql syntax.
		///	<br/>
		///	Example:  SearchUsingOR = "MaThietBi=1 OR TenThietBi=2" will generate the 
		///	following Sql Statement: SELECT * FROM [ThietBi] WHERE MaThietBi = '1' OR TenThietBi = '2' 
		///	<br/>
		///	Example:  SearchUsingOR = "MaThietBi=1 AND TenThietBi=2" will generate the 
		///	following Sql Statement: SELECT * FROM [ThietBi] WHERE MaThietBi = '1' AND TenThietBi = '2' 
		/// </summary>
		/// <remarks>This method only supports advanced search visually using OR or AND operators.</remarks>
		/// <param name="whereClause"> Must be in the form "MaThietBi=@MaThietBi AND TenThietBi=@TenThietBi".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows. This parameter is an output parameter.</param>
		/// <returns>Returns a typed collection of ThietBi objects.</returns>
		public override TList<ThietBi> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			// Any semicolon in the clause returns an empty list without touching the database, and
			// count stays -1.
			if (whereClause.IndexOf(";") > -1) return new TList<ThietBi>();

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_Find", _useStoredProcedure);
			
			bool isSearchUsingOR = false;
				
			// One " OR " anywhere turns the whole search into OR mode, so every term is joined the
			// same way; AND and OR cannot be mixed in one clause.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				isSearchUsingOR = true;
			}
			
			// Add Parameters to SPROC
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, isSearchUsingOR);
			// Every filter starts as NULL, so a column not named in the clause is sent as NULL
			// rather than left off the command.
			database.AddInParameter(commandWrapper, "@MaThietBi", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenThietBi", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ViTri", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgaySuDung", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, DBNull.Value);
			
			// Only uppercase " AND " and " OR " with a space on each side split terms; a lowercase
			// "and" stays inside one term and will not match any known column prefix.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|"); 

			// Build Advanced Search where clause
			string[] keys = whereClause.ToLower().Split('|');
			char[] separator1 = {'='};
			char[] separator2 = {'\''};
			foreach (string key in keys)
			{
				if (key.Trim().StartsWith("mathietbi ") || key.Trim().StartsWith("mathietbi="))
				{
					// 9 is the length of "mathietbi". For example "MaThietBi = '5'" becomes "5"
					// after dropping the name, the "=", the spaces and the single quotes.
					database.SetParameterValue(commandWrapper, "@MaThietBi", key.Trim().Remove(0, 9).Trim().TrimStart(separator1).Trim().Trim(separator2));
				}
				else
				if (key.Trim().StartsWith("tenthietbi ") || key.Trim().StartsWith("tenthietbi="))
				{
					// 10 is the length of "tenthietbi".
					database.SetParameterValue(commandWrapper, "@TenThietBi", key.Trim().Remove(0, 10).Trim().TrimStart(separator1).Trim().Trim(separator2));
				}
				else
				if (key.Trim().StartsWith("maphong ") || key.Trim().StartsWith("maphong="))
				{
					// 7 is the length of "maphong".
					database.SetParameterValue(commandWrapper, "@MaPhong", key.Trim().Remove(0, 7).Trim().TrimStart(separator1).Trim().Trim(separator2));
				}
				else
				if (key.Trim().StartsWith("vitri ") || key.Trim().StartsWith("vitri="))
				{
					// 5 is the length of "vitri".
					database.SetParameterValue(commandWrapper, "@ViTri", key.Trim().Remove(0, 5).Trim().TrimStart(separator1).Trim().Trim(separator2));
				}
				else
				if (key.Trim().StartsWith("ngaysudung ") || key.Trim().StartsWith("ngaysudung="))
				{
					// 10 is the length of "ngaysudung".
					database.SetParameterValue(commandWrapper, "@NgaySuDung", key.Trim().Remove(0, 10).Trim().TrimStart(separator1).Trim().Trim(separator2));
				}
				else
				if (key.Trim().StartsWith("trangthai ") || key.Trim().StartsWith("trangthai="))
				{
					// 9 is the length of "trangthai".
					database.SetParameterValue(commandWrapper, "@TrangThai", key.Trim().Remove(0, 9).Trim().TrimStart(separator1).Trim().Trim(separator2));
				}
				else throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + key);
			}	

			IDataReader reader = null;
			
		   	TList<ThietBi> tmpCollection = new TList<ThietBi>();
		   	
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpCollection)); 
				
				if (transactionManager==null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				// Paging is done while reading: Fill skips rows before start and stops after
				// pageLength rows, so the command still returns every matching row.
				Fill(reader, tmpCollection, start, pageLength);

				// The total count comes from a second result set; if there is none, count stays
				// -1.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmpCollection;
		}

		/// <summary>
		/// Returns an instance of the <see cref="ThietBi"/> class using the specified filter add-in.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows. This parameter is an output parameter.</param>
		/// <returns>Returns a typed collection of ThietBi objects.</returns>
		public override TList<ThietBi> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			// A null collection means no filters, so the dynamic command runs with no added
			// parameters.
			if (parameters == null) sqlParams = new SqlFilterParameterCollection();
			else sqlParams = parameters.GetParameters();

			Database database = new SqlDatabase(_connectionString);
			// Here start and pageLength go into building the command, so paging happens on the
			// server.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_Find_Dynamic", typeof(ThietBiColumn), sqlParams, orderBy, start, pageLength);
			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter param = (SqlFilterParameter)sqlParams[i];
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

		   	TList<ThietBi> tmpCollection = new TList<ThietBi>();
		   	
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
				
				if (transactionManager==null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				// The server has already paged, so every returned row is kept; count falls back to
				// the number of rows read when no count result set follows.
				Fill(reader, tmpCollection, 0, Int32.MaxValue);
				count = tmpCollection.Count;

				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close(); 
				commandWrapper = null;
			}
			return tmpCollection;
		}
		
		#endregion
		
		#region Get By Index Methods

		/// <summary>
		/// Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ThietBi objects.</returns>
		public override TList<ThietBi> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			
		   	TList<ThietBi> tmpCollection = new TList<ThietBi>();
		   	
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmpCollection));
				
				if (transactionManager==null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				Fill(reader, tmpCollection, start, pageLength);
				// count is set after Fill and stays -1 when no count result set is returned.
				count = -1;

				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmpCollection;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The sql where clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ThietBi objects.</returns>
		public override TList<ThietBi> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// For a text command the page index token gets eight hex characters from a new
				// GUID, so the token differs on every call.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed through as @PageIndex, not as a row offset read on the client.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);            

			IDataReader reader = null;
		   	TList<ThietBi> tmpCollection = new TList<ThietBi>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmpCollection));
				
				if (transactionManager==null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				// The procedure returns only the requested page, so Fill keeps every row it reads.
				Fill(reader, tmpCollection, 0, int.MaxValue);
				count = tmpCollection.Count;

				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmpCollection));
			}
			catch(Exception)
			{
				throw;
			}	
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmpCollection;
		}						
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhong"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ThietBi objects.</returns>
		public override TList<ThietBi> GetByMaPhong(TransactionManager transactionManager, int _maPhong, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_GetByMaPhong", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, _maPhong);

			IDataReader reader = null;
			
		   	TList<ThietBi> tmpCollection = new TList<ThietBi>();
		   	
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaPhong", tmpCollection));
				
				if (transactionManager==null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;

				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaPhong", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmpCollection;
		}
		
		/// <summary>
		/// Gets a row from the datasource based on its primary key. Fetches the row along with foreign keys.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maThietBi">
		/// 	<see cref="System.Int32"/> _maThietBi.
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="ThietBi"/> class.</returns>
		public override ThietBi GetByMaThietBi(TransactionManager transactionManager, int _maThietBi, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_GetByMaThietBi", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaThietBi", DbType.Int32, _maThietBi);

			IDataReader reader = null;
		   	TList<ThietBi> tmpCollection = new TList<ThietBi>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaThietBi", tmpCollection));
				
				if (transactionManager==null)
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;

				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaThietBi", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// Zero rows gives null and more than one row throws a DataException, so a caller never
			// gets an arbitrary row from a key that is not unique.
			if (tmpCollection.Count == 1)
			{
				return tmpCollection[0];
			}
			else if (tmpCollection.Count == 0)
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
		/// 	Inserts a collection of ThietBi objects using the sqlbulkcopy class.
		/// 	<remarks>
		/// 	After inserting the identity column property of the collection is not updated.
		/// 	Use the GetNewID Method to retrieve the next id.
		/// 	</remarks>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A collection of ThietBi objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ThietBi> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// The caller's transaction is reused only when it is open; otherwise the bulk copy
			// opens its own connection and commits on its own.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server check table constraints on the copied rows,
				// which plain bulk copy would otherwise skip.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout in seconds, so a large load may run for up to six minutes before it fails.
			bulkCopy.BulkCopyTimeout = 360;
			
			bulkCopy.DestinationTableName = "ThietBi";
			
			DataTable dataTable = new DataTable();
			
			DataColumn col;
			// MaThietBi is copied, but without the KeepIdentity option SqlBulkCopy lets the server
			// assign identity values, and the entities are not given the new keys.
			col = dataTable.Columns.Add("MaThietBi", typeof(int));
			col.AllowDBNull = false;
			
			col = dataTable.Columns.Add("TenThietBi", typeof(String));
			col.AllowDBNull = true;
			
			col = dataTable.Columns.Add("MaPhong", typeof(int));
			col.AllowDBNull = false;
			
			col = dataTable.Columns.Add("ViTri", typeof(int));
			col.AllowDBNull = false;
			
			col = dataTable.Columns.Add("NgaySuDung", typeof(DateTime));
			col.AllowDBNull = false;
			
			col = dataTable.Columns.Add("TrangThai", typeof(Boolean));
			col.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("MaThietBi", "MaThietBi");
			
			bulkCopy.ColumnMappings.Add("TenThietBi", "TenThietBi");
			
			bulkCopy.ColumnMappings.Add("MaPhong", "MaPhong");
			
			bulkCopy.ColumnMappings.Add("ViTri", "ViTri");
			
			bulkCopy.ColumnMappings.Add("NgaySuDung", "NgaySuDung");
			
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
			

			foreach (ThietBi entity in entities)
			{
				// Only entities in the Added state are copied; modified, deleted or unchanged ones
				// are skipped without error.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				DataRow row = dataTable.NewRow();
				
				row["MaThietBi"] = entity.MaThietBi;
				row["TenThietBi"] = entity.TenThietBi;
				row["MaPhong"] = entity.MaPhong;
				row["ViTri"] = entity.ViTri;
				row["NgaySuDung"] = entity.NgaySuDung;
				row["TrangThai"] = entity.TrangThai;
				
				dataTable.Rows.Add(row);
			}

			// If this throws, the second loop never runs, so no entity is marked as saved.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			// The state is checked again here because AcceptChanges changes it; doing both in the
			// first loop would mark entities as saved before the write succeeded.
			foreach (ThietBi entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
			
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Insert Methods
		/// <summary>
		///	Insert a row into the DataSource.
		/// </summary>
		/// <remarks>After inserting into the datasource, the <see cref="ThietBi"/> object. will have updated 
		///	all identity columns.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ThietBi"/> object.</param>
		public override bool Insert(TransactionManager transactionManager, ThietBi entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_Insert", _useStoredProcedure);
			// The new key comes back through this output parameter, so it is not sent as an input.
			database.AddOutParameter(commandWrapper, "@MaThietBi", DbType.Int32, 4);
			
			database.AddInParameter(commandWrapper, "@TenThietBi", DbType.String, entity.TenThietBi);
			database.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, entity.MaPhong);
			database.AddInParameter(commandWrapper, "@ViTri", DbType.Int32, entity.ViTri);
			database.AddInParameter(commandWrapper, "@NgaySuDung", DbType.DateTime, entity.NgaySuDung);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			
			
			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			object _maThietBi = database.GetParameterValue(commandWrapper, "@MaThietBi");
			// The cast requires the procedure to set the output value; a NULL value makes this
			// line throw after the row may already be written.
			entity.MaThietBi = (int) _maThietBi;
						
			// AcceptChanges runs after the new key is set, so the entity is marked saved with its
			// real key.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// Any nonzero row count gives true.
			return Convert.ToBoolean(results);
		}
		
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		/// Update an existing row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ThietBi"/> object.</param>
		public override bool Update(TransactionManager transactionManager, ThietBi entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ThietBi_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaThietBi", DbType.Int32, entity.MaThietBi);
			database.AddInParameter(commandWrapper, "@TenThietBi", DbType.String, entity.TenThietBi);
			database.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, entity.MaPhong);
			database.AddInParameter(commandWrapper, "@ViTri", DbType.Int32, entity.ViTri);
			database.AddInParameter(commandWrapper, "@NgaySuDung", DbType.DateTime, entity.NgaySuDung);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager==null)
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			// Tracking is stopped for the updated entity so a stale cached copy is not returned by
			// later reads.
			if (DataRepository.Provider.EnableEntityTracking)
			{
					EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The entity is marked unchanged even when no row was updated; the return value is the
			// only sign of that.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

			// Any nonzero row count gives true, and zero gives false.
			return Convert.ToBoolean(results);
		}
		#endregion
	} // End Class
} // End namespace
