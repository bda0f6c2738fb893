#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
#endregion

namespace QLTB.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="BangDiemProviderBase"/> implementation.
	/// It exposes methods for all the core methods defined in the <see cref="IBangDiemProvider"/> interface.
	/// </summary>
	/// <remarks>
	/// This class provides the basic connection information for each SQL provider class
	/// </remarks>
	public abstract class SqlBangDiemProviderBase : BangDiemProviderBase
	{
		#region Private Fields		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		///<summary>
		///	Initializes a new instance of the <see cref="SqlBangDiemProviderBase"/> class.
		///</summary>
		public SqlBangDiemProviderBase()
		{
		}
		
		///<summary>
		///	Initializes a new instance of the <see cref="SqlBangDiemProviderBase"/> class
		/// with the specified connection string.
		///</summary>
		///<param name="connectionString">Specifies database connection to use</param>
		///<param name="useStoredProcedure">True to use stored procedures; false to use ad-hoc queries.</param>
		public SqlBangDiemProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		///	Specifies database connection to use
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		///	Specifies whether provider methods will execute stored procs or ad-hoc inline SQL statements.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		///	Specifies Enterprise Library provider invariant name
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion
		
		#region Custom Delete Functions
		
		// MiscSqlFunctionGen.cs - Delete
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks> 
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <exception cref="System.Data.SqlClient.SqlException,System.ApplicationException"></exception>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			// Create instance of the database class.
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_Delete", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, _id);
			OnDataRequesting(new CommandEventArgs(dbCommand, "Delete"));
			
			int rowsAfected = 0;
			
			if(transactionManager != null)
			{
				rowsAfected = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				rowsAfected = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			// Tracking is stopped after the delete whether or not a row was removed, so a cached
			// entity is never served for a deleted key.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(BangDiem), _id);
				EntityManager.StopTracking(key);
			}
			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			
			// Returns false when no row was affected; any positive count is true.
			if(rowsAfected == 0) return false; else { dbCommand = null; return Convert.ToBoolean(rowsAfected);};
		}
		
		#endregion Delete Methods
		
		#region Custom Find Functions
		
		/////////////////// FIND

		// SqlProviderGen_Find_WhereClause.cs - Find
		/// <summary>
		///	Gets rows from the datasource based on the supplied Where clause.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks> 
		/// <param name="whereClause">Specifies the column name/value pairs of WHERE clause. (Please omit the "Where" reserved word. Operator "AND", "OR", "NOT" are acceptables.)</param>
		/// <param name="pageIndex">Specifies the start index of rows to return.</param>
		/// <param name="pageSize">Specifies number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>BangDiem</c> objects.</returns>
		public override TList<BangDiem> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)		
		{
			count = -1;
			// A where clause containing a semicolon is rejected before any command is built: the
			// result is an empty list and count stays -1, with no exception.
			if(whereClause.IndexOf(";") > -1) return new TList<BangDiem>(); // precaution against sql injection
			
			// Create instance of the database class.
			Database database = new SqlDatabase(this.ConnectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// IndexOf(...) > 0 means an " OR " at position zero does not switch the search to OR;
			// any single " OR " switches the whole search, so AND and OR cannot be mixed per
			// clause.
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
				
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull so columns not named in the where clause are
			// left unconstrained by the procedure.
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(dbCommand, "@MaLopHp", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@MaSinhVien", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@Diem1", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@Diem2", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@Diem3", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@Diem4", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@Diem5", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@DiemTkhp", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@DiemChu", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(dbCommand, "@NgayCapNhat", DbType.DateTime, DBNull.Value);

			// Clauses are split on " AND " and " OR " with spaces on both sides, matched
			// case-sensitively before lowering, so lowercase "and"/"or" stay inside one rule and
			// its value then carries the rest of the text. A value that itself contains " AND " or
			// " OR " is split apart as well.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|"); // a trick - not robust but serves our purpose
			// The text is lowered before splitting, so values passed to the procedure are
			// lowercase too, e.g. "MaSinhVien = 'AB12'" sends "ab12".
			string[] rules = whereClause.ToLower().Split('|');
			char[] toTrim = {'='};
			char[] single = {'\''};
			foreach(string rule in rules)
			{
				// Each prefix needs a trailing space or "=" so that "id" does not match a column
				// such as "idx". The Remove count must equal the length of the column name, e.g.
				// "diemtkhp" is 8 characters, so "diemtkhp = '7.5'" leaves "= '7.5'", then "=" and
				// the single quotes are trimmed to give "7.5". Only "=" is handled; operators like
				// LIKE or < are kept as part of the value.
				if(rule.Trim().StartsWith("id ") || rule.Trim().StartsWith("id="))
					database.SetParameterValue(dbCommand, "@Id", rule.Trim().Remove(0, 2).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("malophp ") || rule.Trim().StartsWith("malophp="))
					database.SetParameterValue(dbCommand, "@MaLopHp", rule.Trim().Remove(0, 7).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("masinhvien ") || rule.Trim().StartsWith("masinhvien="))
					database.SetParameterValue(dbCommand, "@MaSinhVien", rule.Trim().Remove(0, 10).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("diem1 ") || rule.Trim().StartsWith("diem1="))
					database.SetParameterValue(dbCommand, "@Diem1", rule.Trim().Remove(0, 5).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("diem2 ") || rule.Trim().StartsWith("diem2="))
					database.SetParameterValue(dbCommand, "@Diem2", rule.Trim().Remove(0, 5).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("diem3 ") || rule.Trim().StartsWith("diem3="))
					database.SetParameterValue(dbCommand, "@Diem3", rule.Trim().Remove(0, 5).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("diem4 ") || rule.Trim().StartsWith("diem4="))
					database.SetParameterValue(dbCommand, "@Diem4", rule.Trim().Remove(0, 5).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("diem5 ") || rule.Trim().StartsWith("diem5="))
					database.SetParameterValue(dbCommand, "@Diem5", rule.Trim().Remove(0, 5).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("diemtkhp ") || rule.Trim().StartsWith("diemtkhp="))
					database.SetParameterValue(dbCommand, "@DiemTkhp", rule.Trim().Remove(0, 8).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("diemchu ") || rule.Trim().StartsWith("diemchu="))
					database.SetParameterValue(dbCommand, "@DiemChu", rule.Trim().Remove(0, 7).Trim().TrimStart(toTrim).Trim().Trim(single));
				else if(rule.Trim().StartsWith("ngaycapnhat ") || rule.Trim().StartsWith("ngaycapnhat="))
					database.SetParameterValue(dbCommand, "@NgayCapNhat", rule.Trim().Remove(0, 11).Trim().TrimStart(toTrim).Trim().Trim(single));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + rule);
			}
			
			IDataReader reader = null;
			TList<BangDiem> rows = new TList<BangDiem>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", rows));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				 // Paging is done on the client: Fill skips to start and keeps pageLength rows.
				 // The total count comes from a second result set, if the procedure returns one;
				 // otherwise it stays -1.
				 BangDiemProviderBaseCore.Fill(reader, rows, start, pageLength);
				 if(reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				 OnDataRequested(new CommandEventArgs(dbCommand, "Find", rows));
			 }	
			 finally
			 {
				if(reader != null)
					reader.Close();

				dbCommand = null;
			}
			return rows;

		}			/////////////////// FIND
		
		/// <summary>
		///	Gets rows from the datasource based on the supplied parameters.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks> 
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object containing n parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="pageIndex">Specifies the start index of rows to return.</param>
		/// <param name="pageSize">Specifies number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>BangDiem</c> objects.</returns>
		public override TList<BangDiem> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection filterParams;

			if(parameters == null)
				filterParams = new SqlFilterParameterCollection();
			else
				filterParams = parameters.GetParameters();

			// Create instance of the database class.
			Database database = new SqlDatabase(ConnectionString);
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_Find_Dynamic", typeof(BangDiemColumn), filterParams, orderBy, start , pageLength );
			
			// Add filter parameters			
			for(int i=0; i<filterParams.Count; i++)
			{
				SqlFilterParameter filterParam = (SqlFilterParameter)filterParams[i];
				database.AddInParameter(dbCommand, filterParam.Name, filterParam.DbType, filterParam.GetValue()); 
			}
			
			TList<BangDiem> rows = new TList<BangDiem>();
			IDataReader reader = null;
				
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", rows));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				 // The dynamic command already pages on the server, so every returned row is kept.
				 // count falls back to the number of rows read when no second result set gives a
				 // total.
				 BangDiemProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				 count = rows.Count;
				 if(reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				 OnDataRequested(new CommandEventArgs(dbCommand, "Find", rows));
			 }	
			 finally
			 {
				if(reader != null)
					reader.Close();

				dbCommand = null;
			}
			
			return rows;
		}
		
		#endregion
		
		#region Custom Get Functions
		
		// SqlProviderGen_Get_List.cs - Get 
		/// <summary>
		///	Gets All rows from the datasource.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks> 
		/// <param name="start">Specifies the start index of rows to return.</param>
		/// <param name="pageLength">Specifies number of rows to return.</param>
		/// <returns>Returns a typed collection of BangDiem objects.</returns>
		public override TList<BangDiem> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{									
		
			// Create instance of the database class.
			Database database = new SqlDatabase(ConnectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<BangDiem> rows = new TList<BangDiem>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", rows));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				 BangDiemProviderBaseCore.Fill(reader, rows, start, pageLength);
				 count = -1;
				 if(reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				 OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", rows));
			}	
			finally
			{
				if(reader != null)
					reader.Close();

				dbCommand = null;
			}
			
			return rows;
		}
		
		// SqlProviderGen.cs - GetPaged
		/// <summary>
		///	Gets page_index th page of rows from the datasource based on the supplied Where clause.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks> 
		/// <param name="whereClause">Specifies the SELECT clause of SQL query. (Please omit the "WHERE" reserved word.)</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="pageIndex">Specifies the start index of rows to return.</param>
		/// <param name="pageSize">Specifies number of rows to return.</param>
		/// <returns>Returns a typed collection of BangDiem objects.</returns>
		public override TList<BangDiem> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{	
  
			// Create instance of the database class.
			Database database = new SqlDatabase(ConnectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_GetPaged", _useStoredProcedure);
			
			if(dbCommand.CommandType == CommandType.Text && !(dbCommand.CommandText == null))
			{
				// For ad-hoc text commands the page-index token is given a random 8-hex-digit
				// suffix, so each call gets its own name for it.
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause); 
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
    	
			IDataReader reader = null;
			TList<BangDiem> rows = new TList<BangDiem>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetPaged", rows));
								
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				// Paging is applied by the procedure through @PageIndex and @PageSize, so Fill
				// takes all returned rows; count defaults to rows.Count unless a total follows in
				// a second result set.
				BangDiemProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if(reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
					reader.Close();

				dbCommand = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MaLopHp column.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks>
		/// <param name="_maLopHp">The class section code.</param>
		/// <returns>Returns a typed collection of <c>BangDiem</c> objects.</returns>
		public override TList<BangDiem> GetByMaLopHp(TransactionManager transactionManager, string _maLopHp, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(ConnectionString);
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_GetByMaLopHp", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@MaLopHp", DbType.AnsiString, _maLopHp);
			
			IDataReader reader = null;
			TList<BangDiem> rows = new TList<BangDiem>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByMaLopHp", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				BangDiemProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByMaLopHp", rows));
			}
			finally
			{
				if(reader != null)
					reader.Close();

				dbCommand = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MaSinhVien column.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks>
		/// <param name="_maSinhVien">The student code.</param>
		/// <returns>Returns a typed collection of <c>BangDiem</c> objects.</returns>
		public override TList<BangDiem> GetByMaSinhVien(TransactionManager transactionManager, string _maSinhVien, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(ConnectionString);
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_GetByMaSinhVien", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@MaSinhVien", DbType.AnsiString, _maSinhVien);
			
			IDataReader reader = null;
			TList<BangDiem> rows = new TList<BangDiem>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByMaSinhVien", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				BangDiemProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByMaSinhVien", rows));
			}
			finally
			{
				if(reader != null)
					reader.Close();

				dbCommand = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its PK.
		///		<c>BangDiem</c> class.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns a typed <see cref="BangDiem"/> object.</returns>
		public override BangDiem GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(ConnectionString);
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_GetById", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, _id);
			
			IDataReader reader = null;
			TList<BangDiem> rows = new TList<BangDiem>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetById", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// Even a single-row lookup goes through Fill with start and pageLength, so a start
				// past zero or a pageLength of zero yields null here.
				BangDiemProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(dbCommand, "GetById", rows));
			}
			finally
			{
				if(reader != null)
					reader.Close();

				dbCommand = null;
			}
			
			// The id is the primary key, so more than one row means the data is inconsistent and
			// an exception is thrown; no row returns null.
			if(rows.Count == 1)
			{
				return rows[0];
			}
			else if(rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}

		
		#endregion Get
		
		#region Bulk
		
		/// <summary>
		/// 	Bulk Insert entities
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="BangDiem"/> object.</param>
		/// <returns>
		///		<para>RowsAfected = Int32 > 0 indicates Insert successful, otherwise failed</para>
		/// </returns>		
		public override void BulkInsert(TransactionManager transactionManager, TList<BangDiem> entities)
		{
			SqlBulkCopy sbc = null;
			// A bulk copy joins the caller's transaction only when it is open; otherwise it opens
			// its own connection and commits independently of the manager.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
				sbc = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				sbc = new SqlBulkCopy(this.ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout is in seconds, so large loads get up to six minutes.
			sbc.BulkCopyTimeout = 360;
			sbc.DestinationTableName = "BangDiem";
			// Column names and nullability here must match the BangDiem table; AllowDBNull=false
			// makes a missing key, section, student or date fail while the row is added, before
			// anything reaches the server.
			DataTable dt = new DataTable();			
			DataColumn Id = dt.Columns.Add("Id", typeof(System.Int32));
			Id.AllowDBNull = false;
			DataColumn MaLopHP = dt.Columns.Add("MaLopHP", typeof(System.String));
			MaLopHP.AllowDBNull = false;
			DataColumn MaSinhVien = dt.Columns.Add("MaSinhVien", typeof(System.String));
			MaSinhVien.AllowDBNull = false;
			DataColumn Diem1 = dt.Columns.Add("Diem1", typeof(System.String));
			Diem1.AllowDBNull = true;
			DataColumn Diem2 = dt.Columns.Add("Diem2", typeof(System.String));
			Diem2.AllowDBNull = true;
			DataColumn Diem3 = dt.Columns.Add("Diem3", typeof(System.String));
			Diem3.AllowDBNull = true;
			DataColumn Diem4 = dt.Columns.Add("Diem4", typeof(System.String));
			Diem4.AllowDBNull = true;
			DataColumn Diem5 = dt.Columns.Add("Diem5", typeof(System.String));
			Diem5.AllowDBNull = true;
			DataColumn DiemTKHP = dt.Columns.Add("DiemTKHP", typeof(System.String));
			DiemTKHP.AllowDBNull = true;
			DataColumn DiemChu = dt.Columns.Add("DiemChu", typeof(System.String));
			DiemChu.AllowDBNull = true;
			DataColumn NgayCapNhat = dt.Columns.Add("NgayCapNhat", typeof(System.DateTime));
			NgayCapNhat.AllowDBNull = false;
			
			
			sbc.ColumnMappings.Add("Id", "Id");
			sbc.ColumnMappings.Add("MaLopHP", "MaLopHP");
			sbc.ColumnMappings.Add("MaSinhVien", "MaSinhVien");
			sbc.ColumnMappings.Add("Diem1", "Diem1");
			sbc.ColumnMappings.Add("Diem2", "Diem2");
			sbc.ColumnMappings.Add("Diem3", "Diem3");
			sbc.ColumnMappings.Add("Diem4", "Diem4");
			sbc.ColumnMappings.Add("Diem5", "Diem5");
			sbc.ColumnMappings.Add("DiemTKHP", "DiemTKHP");
			sbc.ColumnMappings.Add("DiemChu", "DiemChu");
			sbc.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
			
			foreach(BangDiem entity in entities)
			{
				// Only entities in the Added state are copied; others in the list are skipped and
				// left unchanged.
				if(entity.EntityState != EntityState.Added) continue;
					
				DataRow row = dt.NewRow();
				
				row["Id"] = entity.Id;
				row["MaLopHP"] = entity.MaLopHp;
				row["MaSinhVien"] = entity.MaSinhVien;
				row["Diem1"] = entity.Diem1;
				row["Diem2"] = entity.Diem2;
				row["Diem3"] = entity.Diem3;
				row["Diem4"] = entity.Diem4;
				row["Diem5"] = entity.Diem5;
				row["DiemTKHP"] = entity.DiemTkhp;
				row["DiemChu"] = entity.DiemChu;
				row["NgayCapNhat"] = entity.NgayCapNhat;
				dt.Rows.Add(row);
			}
			
			// WriteToServer runs before any AcceptChanges, so if it throws, every entity keeps its
			// Added state and can be retried.
			try
			{
				sbc.WriteToServer(dt);
			}
			finally
			{
				sbc.Close();
			}
			
			//Call Accept Changes
			foreach(BangDiem entity in entities)
			{
				// The same Added filter must be used as when building the table, so only rows
				// actually sent are marked as accepted.
				if(entity.EntityState != EntityState.Added) continue;
			
				//Changes the entity state
				entity.AcceptChanges();
			}
		}

		#endregion
		
		#region Custom Insert Functions
		
		// Insert.cs - Insert
		/// <summary>
		/// 	Inserts a <c>BangDiem</c> object.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="BangDiem"/> object.</param>
		/// <returns>
		///		<para>RowsAfected = Int32 > 0 indicates Insert successful, otherwise failed</para>
		/// </returns>		
		public override bool Insert(TransactionManager transactionManager, BangDiem entity)
		{
			Database database = new SqlDatabase(ConnectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_Insert", _useStoredProcedure);
			// Id is an output parameter filled by the procedure; the entity's own Id is not sent.
			database.AddOutParameter(dbCommand, "@Id", DbType.Int32, 4);
			database.AddInParameter(dbCommand, "@MaLopHp", DbType.AnsiString, entity.MaLopHp);
			database.AddInParameter(dbCommand, "@MaSinhVien", DbType.AnsiString, entity.MaSinhVien);
			database.AddInParameter(dbCommand, "@Diem1", DbType.AnsiString, entity.Diem1);
			database.AddInParameter(dbCommand, "@Diem2", DbType.AnsiString, entity.Diem2);
			database.AddInParameter(dbCommand, "@Diem3", DbType.AnsiString, entity.Diem3);
			database.AddInParameter(dbCommand, "@Diem4", DbType.AnsiString, entity.Diem4);
			database.AddInParameter(dbCommand, "@Diem5", DbType.AnsiString, entity.Diem5);
			database.AddInParameter(dbCommand, "@DiemTkhp", DbType.AnsiString, entity.DiemTkhp);
			database.AddInParameter(dbCommand, "@DiemChu", DbType.AnsiString, entity.DiemChu);
			database.AddInParameter(dbCommand, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			int results = 0;
				
			OnDataRequesting(new CommandEventArgs(dbCommand, "Insert", entity));
				
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}				
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			object pkId = database.GetParameterValue(dbCommand, "@Id");
			// The cast fails if the procedure leaves @Id as DBNull, which happens before
			// AcceptChanges so the entity stays unaccepted.
			entity.Id = (int) pkId;
			entity.AcceptChanges();
	
			OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));		
			// Any non-zero affected-row count counts as success; an update matching no row returns
			// false but the entity is still marked as accepted.
			return Convert.ToBoolean(results);
		}
		
		// Update.cs - Update
		/// <summary>
		/// 	updates an existing row in the DataSource with the supplied value.
		/// </summary>
		/// <remarks>Operation supported by Microsoft Enterprise Library Community Edition April 2007</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="BangDiem"/> object.</param>
		/// <returns>
		///		<para>RowsAfected = Int32 > 0 indicates Update successful, otherwise failed</para>
		/// </returns>			
		public override bool Update(TransactionManager transactionManager, BangDiem entity)
		{
			Database database = new SqlDatabase(ConnectionString);
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BangDiem_Update", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(dbCommand, "@MaLopHp", DbType.AnsiString, entity.MaLopHp);
			database.AddInParameter(dbCommand, "@MaSinhVien", DbType.AnsiString, entity.MaSinhVien);
			database.AddInParameter(dbCommand, "@Diem1", DbType.AnsiString, entity.Diem1);
			database.AddInParameter(dbCommand, "@Diem2", DbType.AnsiString, entity.Diem2);
			database.AddInParameter(dbCommand, "@Diem3", DbType.AnsiString, entity.Diem3);
			database.AddInParameter(dbCommand, "@Diem4", DbType.AnsiString, entity.Diem4);
			database.AddInParameter(dbCommand, "@Diem5", DbType.AnsiString, entity.Diem5);
			database.AddInParameter(dbCommand, "@DiemTkhp", DbType.AnsiString, entity.DiemTkhp);
			database.AddInParameter(dbCommand, "@DiemChu", DbType.AnsiString, entity.DiemChu);
			database.AddInParameter(dbCommand, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			int results = 0;
				
			OnDataRequesting(new CommandEventArgs(dbCommand, "Update", entity));
				
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}				
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}

			// The old tracked copy is dropped before accepting changes so later lookups do not
			// return the pre-update entity.
			if(DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.AcceptChanges();
		
			OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));		
			return Convert.ToBoolean(results);
		}
		
		#endregion
	} // end class
} // end namespace
