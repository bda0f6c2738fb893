#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#endregion

namespace QLTB.Data.SqlClient
{	
	///<summary>
	/// This class is the Sql implementation of the ThoiKhoaBieuProviderBase class.
	///</summary>
	public abstract class SqlThoiKhoaBieuProviderBase : ThoiKhoaBieuProviderBase
	{
		#region ProviderBase overrides
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		public SqlThoiKhoaBieuProviderBase() : base() { }
		
		public SqlThoiKhoaBieuProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion
		
		#region Delete Methods
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_maTkb">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int _maTkb)
		{
			Database _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_Delete", _useStoredProcedure);
			_db.AddInParameter(commandWrapper, "@MaTkb", DbType.Int32, _maTkb);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if (transactionManager != null) {
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			} else {
				results = Utility.ExecuteNonQuery(_db, commandWrapper);
			}
			if (DataRepository.Provider.EnableEntityTracking) QLTB.Entities.EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ThoiKhoaBieu), _maTkb));
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			if (results == 0) {
				return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		#endregion
		#region Find Methods
		/// <summary>
		/// 	Returns rows from the DataSource that meet the parameter conditions.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="whereClause">return only records that match this criteria</param>
		/// <param name="count">out, total number of rows that match this query</param>
		/// <remarks>Use start and pageLength for paging.</remarks>
		/// <returns>Returns a typed collection of ThoiKhoaBieu objects.</returns>
		public override TList<ThoiKhoaBieu> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if ( whereClause.IndexOf(";") > -1 ) return new TList<ThoiKhoaBieu>();
			
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_Find", _useStoredProcedure);
			bool _searchUsingOR = false;
			if ( whereClause.IndexOf(" OR ") > 0 ) _searchUsingOR = true;
			_db.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
			_db.AddInParameter(commandWrapper, "@MaTkb", DbType.Int32, System.DBNull.Value);
			_db.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, System.DBNull.Value);
			_db.AddInParameter(commandWrapper, "@ThoiGianBatDau", DbType.DateTime, System.DBNull.Value);
			_db.AddInParameter(commandWrapper, "@TuTiet", DbType.Int32, System.DBNull.Value);
			_db.AddInParameter(commandWrapper, "@DenTiet", DbType.Int32, System.DBNull.Value);
			_db.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, System.DBNull.Value);
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] whereClauses = whereClause.ToLower().Split('|');
			char[] cutter1 = new char[1]{'='};
			char[] cutter2 = new char[1]{'\''};
			
			foreach (string whereParam in whereClauses)
			{
				if ( whereParam.Trim().StartsWith("matkb ") || whereParam.Trim().StartsWith("matkb=") )
				{
					_db.SetParameterValue(commandWrapper, "@MaTkb", whereParam.Trim().Remove(0,5).Trim().TrimStart(cutter1).Trim().Trim(cutter2) );
				}

				else if ( whereParam.Trim().StartsWith("malophp ") || whereParam.Trim().StartsWith("malophp=") )
				{
					_db.SetParameterValue(commandWrapper, "@MaLopHp", whereParam.Trim().Remove(0,7).Trim().TrimStart(cutter1).Trim().Trim(cutter2) );
				}

				else if ( whereParam.Trim().StartsWith("thoigianbatdau ") || whereParam.Trim().StartsWith("thoigianbatdau=") )
				{
					_db.SetParameterValue(commandWrapper, "@ThoiGianBatDau", whereParam.Trim().Remove(0,14).Trim().TrimStart(cutter1).Trim().Trim(cutter2) );
				}

				else if ( whereParam.Trim().StartsWith("tutiet ") || whereParam.Trim().StartsWith("tutiet=") )
				{
					_db.SetParameterValue(commandWrapper, "@TuTiet", whereParam.Trim().Remove(0,6).Trim().TrimStart(cutter1).Trim().Trim(cutter2) );
				}

				else if ( whereParam.Trim().StartsWith("dentiet ") || whereParam.Trim().StartsWith("dentiet=") )
				{
					_db.SetParameterValue(commandWrapper, "@DenTiet", whereParam.Trim().Remove(0,7).Trim().TrimStart(cutter1).Trim().Trim(cutter2) );
				}

				else if ( whereParam.Trim().StartsWith("maphong ") || whereParam.Trim().StartsWith("maphong=") )
				{
					_db.SetParameterValue(commandWrapper, "@MaPhong", whereParam.Trim().Remove(0,7).Trim().TrimStart(cutter1).Trim().Trim(cutter2) );
				}

				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereParam);
			}
			
			IDataReader reader = null;
			TList<ThoiKhoaBieu> rows = new TList<ThoiKhoaBieu>();
	
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				} else {
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				ThoiKhoaBieuProviderBaseCore.Fill(reader, rows, start, pageLength);
				if(reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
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
		/// 	Find rows in the DataSource based on Custom filter parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameter Collection.</param>
		/// <param name="orderBy">Order By clause of the SQL SELECT statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out, total number of rows that match this query</param>
		/// <returns>Returns a typed collection of ThoiKhoaBieu objects.</returns>
		public override TList<ThoiKhoaBieu> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParameters = null;
			if (parameters == null) 
				sqlFilterParameters = new SqlFilterParameterCollection(); 
			else sqlFilterParameters = parameters.GetParameters();
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_Find_Dynamic", typeof(ThoiKhoaBieuColumn), sqlFilterParameters, orderBy, start, pageLength);
			for (int i = 0; i < sqlFilterParameters.Count; i++)
			{
				_db.AddInParameter(commandWrapper, sqlFilterParameters[i].Name, sqlFilterParameters[i].DbType, sqlFilterParameters[i].GetValue());
			}
			TList<ThoiKhoaBieu> rows = new TList<ThoiKhoaBieu>();
			IDataReader reader = null;
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				} else {
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				ThoiKhoaBieuProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if(reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region Get By Index Methods
		/// <summary>
		/// 	Gets rows from the datasource based on the SP_GetAll method.
		/// </summary>
		/// <remarks>Use start and pageLength for paging.</remarks>
		/// <returns>Returns a TList of ThoiKhoaBieu class.</returns>
		public override TList<ThoiKhoaBieu> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			// Create Instance of the Database class.
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<ThoiKhoaBieu> rows = new TList<ThoiKhoaBieu>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				} else {
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				ThoiKhoaBieuProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get the total count of items in the list
				count = -1;
				if(reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets paged rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">return only records that match this criteria</param>
		/// <param name="orderBy">specifies sort order</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a TList of ThoiKhoaBieu class.</returns>
		public override TList<ThoiKhoaBieu> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_GetPaged", _useStoredProcedure);
				
			//Now fix up the custom select statement 			
			if(commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null) {
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, (SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8)));							
			}
			
			_db.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			_db.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			_db.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			_db.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<ThoiKhoaBieu> rows = new TList<ThoiKhoaBieu>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				} else {
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				ThoiKhoaBieuProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// get the total count of records returned
				count = rows.Count;
				// get the total count of items in the list
				if(reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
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
			return rows;
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_ThoiKhoaBieu_MaLopHp index.
		/// </summary>
		/// <param name="_maLopHp"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a TList of ThoiKhoaBieu class.</returns>
		public override TList<ThoiKhoaBieu> GetByMaLopHp(TransactionManager transactionManager, string _maLopHp, int start, int pageLength, out int count)
		{
			
			// Create Instance of the Database class.
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_GetByMaLopHp", _useStoredProcedure);
			
			_db.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, _maLopHp);
			
			
			IDataReader reader = null;
			TList<ThoiKhoaBieu> rows = new TList<ThoiKhoaBieu>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaLopHp", rows));
				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				} else {
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				ThoiKhoaBieuProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get the total count of items in the list
				count = -1;
				if(reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaLopHp", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_ThoiKhoaBieu_MaPhong index.
		/// </summary>
		/// <param name="_maPhong"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a TList of ThoiKhoaBieu class.</returns>
		public override TList<ThoiKhoaBieu> GetByMaPhong(TransactionManager transactionManager, int _maPhong, int start, int pageLength, out int count)
		{
			
			// Create Instance of the Database class.
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_GetByMaPhong", _useStoredProcedure);
			
			_db.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, _maPhong);
			
			
			IDataReader reader = null;
			TList<ThoiKhoaBieu> rows = new TList<ThoiKhoaBieu>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaPhong", rows));
				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				} else {
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				ThoiKhoaBieuProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get the total count of items in the list
				count = -1;
				if(reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaPhong", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on the PK_ThoiKhoaBieu index.
		/// </summary>
		/// <param name="_maTkb"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the ThoiKhoaBieu class.</returns>
		public override ThoiKhoaBieu GetByMaTkb(TransactionManager transactionManager, int _maTkb, int start, int pageLength, out int count)
		{
			
			// Create Instance of the Database class.
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_GetByMaTkb", _useStoredProcedure);
			
			_db.AddInParameter(commandWrapper, "@MaTkb", DbType.Int32, _maTkb);
			
			
			IDataReader reader = null;
			TList<ThoiKhoaBieu> rows = new TList<ThoiKhoaBieu>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaTkb", rows));
				if (transactionManager != null) {
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				} else {
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				ThoiKhoaBieuProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get the total count of items in the list
				count = -1;
				if(reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaTkb", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		#region Bulk Methods
		public override void BulkInsert(TransactionManager transactionManager, TList<ThoiKhoaBieu> entities)
		{
			
			SqlBulkCopy bulkCopy;
			if (transactionManager != null && transactionManager.IsOpen) {
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			} else {
				bulkCopy = new SqlBulkCopy(this.ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
 			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ThoiKhoaBieu";
			
			DataTable table = new DataTable();
			
			DataColumn dataColumn0 = table.Columns.Add("MaTKB", typeof(System.Int32));
			dataColumn0.AllowDBNull = false;
		    
			DataColumn dataColumn1 = table.Columns.Add("MaLopHP", typeof(System.String));
			dataColumn1.AllowDBNull = false;
		    
			DataColumn dataColumn2 = table.Columns.Add("ThoiGianBatDau", typeof(System.DateTime));
			dataColumn2.AllowDBNull = false;
		    
			DataColumn dataColumn3 = table.Columns.Add("TuTiet", typeof(System.Int32));
			dataColumn3.AllowDBNull = true;
		    
			DataColumn dataColumn4 = table.Columns.Add("DenTiet", typeof(System.Int32));
			dataColumn4.AllowDBNull = true;
		    
			DataColumn dataColumn5 = table.Columns.Add("MaPhong", typeof(System.Int32));
			dataColumn5.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("MaTKB", "MaTKB");
			bulkCopy.ColumnMappings.Add("MaLopHP", "MaLopHP");
			bulkCopy.ColumnMappings.Add("ThoiGianBatDau", "ThoiGianBatDau");
			bulkCopy.ColumnMappings.Add("TuTiet", "TuTiet");
			bulkCopy.ColumnMappings.Add("DenTiet", "DenTiet");
			bulkCopy.ColumnMappings.Add("MaPhong", "MaPhong");
			
			foreach (ThoiKhoaBieu entity in entities)
			{			
				if (entity.EntityState != EntityState.Added){
					continue;
				}
				DataRow row = table.NewRow();
				
				row["MaTKB"] = entity.MaTkb;
				row["MaLopHP"] = entity.MaLopHp;
				row["ThoiGianBatDau"] = entity.ThoiGianBatDau;
				row["TuTiet"] = entity.TuTiet.HasValue ? (object)entity.TuTiet : System.DBNull.Value;
				row["DenTiet"] = entity.DenTiet.HasValue ? (object)entity.DenTiet : System.DBNull.Value;
				row["MaPhong"] = entity.MaPhong;
				
				table.Rows.Add(row);
			}
			
			try {
				bulkCopy.WriteToServer(table);
			} finally {
				bulkCopy.Close();
			}
			
			// accept all changes
			foreach (ThoiKhoaBieu entity in entities)
			{
				if (entity.EntityState != EntityState.Added){
					continue;
				}
				// accept changes
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Insert Methods
		/// <summary>
		///		Inserts a QLTB.Entities.ThoiKhoaBieu object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="entity">QLTB.Entities.ThoiKhoaBieu object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ThoiKhoaBieu entity)
		{
			// Create Instance of the Database class.
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_Insert", _useStoredProcedure);
			
			_db.AddOutParameter(commandWrapper, "@MaTkb", DbType.Int32, 4);
			_db.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, entity.MaLopHp);
			_db.AddInParameter(commandWrapper, "@ThoiGianBatDau", DbType.DateTime, entity.ThoiGianBatDau);
			_db.AddInParameter(commandWrapper, "@TuTiet", DbType.Int32, entity.TuTiet == null ? System.DBNull.Value : (object)entity.TuTiet);
			_db.AddInParameter(commandWrapper, "@DenTiet", DbType.Int32, entity.DenTiet == null ? System.DBNull.Value : (object)entity.DenTiet);
			_db.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, entity.MaPhong);
			
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null) {
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			} else {
				results = Utility.ExecuteNonQuery(_db, commandWrapper);
			}
			object _commandResult = _db.GetParameterValue(commandWrapper, "@MaTkb");
			entity.MaTkb = (int)_commandResult;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods

		/// <summary>
		///		Updates a QLTB.Entities.ThoiKhoaBieu object in the datasource using a stored procedure.
		/// </summary>
		/// <param name="entity">QLTB.Entities.ThoiKhoaBieu object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, ThoiKhoaBieu entity)
		{
			// Create Instance of the Database class.
			SqlDatabase _db = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "dbo." + "ThoiKhoaBieu_Update", _useStoredProcedure);
			
			_db.AddInParameter(commandWrapper, "@MaTkb", DbType.Int32, entity.MaTkb);
			_db.AddInParameter(commandWrapper, "@MaLopHp", DbType.AnsiString, entity.MaLopHp);
			_db.AddInParameter(commandWrapper, "@ThoiGianBatDau", DbType.DateTime, entity.ThoiGianBatDau);
			_db.AddInParameter(commandWrapper, "@TuTiet", DbType.Int32, entity.TuTiet == null ? System.DBNull.Value : (object)entity.TuTiet);
			_db.AddInParameter(commandWrapper, "@DenTiet", DbType.Int32, entity.DenTiet == null ? System.DBNull.Value : (object)entity.DenTiet);
			_db.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, entity.MaPhong);
			
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null) {
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			} else {
				results = Utility.ExecuteNonQuery(_db, commandWrapper);
			}
			// Clean up Entity IsDirty and EntityTrackingKey
			if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
