using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Data.SqlClient
{
	///<summary>
	/// This class is the Sql Server implementation of the NguoiDungProviderBase.
	///</summary>
	public abstract class SqlNguoiDungProviderBase : NguoiDungProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlNguoiDungProviderBase"/> class.
		/// </summary>
		public SqlNguoiDungProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlNguoiDungProviderBase"/> class.
		/// </summary>
		public SqlNguoiDungProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets the flag to determine if the provider should use stored procedures or not.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the provider invariant name.
		/// </summary>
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
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);

			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(NguoiDung), _id);
				EntityManager.StopTracking(entityKey);
			}
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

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
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The filter: "Column = value" terms joined by " AND " or " OR ".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of NguoiDung objects.</returns>
		public override TList<NguoiDung> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1) return new TList<NguoiDung>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HoTen", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenTruyCap", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MatKhau", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaTruyCap", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] delims = { '=' };
			char[] trims = { '\'' };
			foreach (string whereStr in items)
			{
				if (whereStr.Trim().StartsWith("id ") || whereStr.Trim().StartsWith("id="))
					database.SetParameterValue(commandWrapper, "@Id", whereStr.Trim().Remove(0, 2).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("hoten ") || whereStr.Trim().StartsWith("hoten="))
					database.SetParameterValue(commandWrapper, "@HoTen", whereStr.Trim().Remove(0, 5).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("tentruycap ") || whereStr.Trim().StartsWith("tentruycap="))
					database.SetParameterValue(commandWrapper, "@TenTruyCap", whereStr.Trim().Remove(0, 10).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("matkhau ") || whereStr.Trim().StartsWith("matkhau="))
					database.SetParameterValue(commandWrapper, "@MatKhau", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("matruycap ") || whereStr.Trim().StartsWith("matruycap="))
					database.SetParameterValue(commandWrapper, "@MaTruyCap", whereStr.Trim().Remove(0, 9).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("ngaycapnhat ") || whereStr.Trim().StartsWith("ngaycapnhat="))
					database.SetParameterValue(commandWrapper, "@NgayCapNhat", whereStr.Trim().Remove(0, 11).Trim().TrimStart(delims).Trim().Trim(trims));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereStr);
			}

			IDataReader reader = null;
			TList<NguoiDung> rows = new TList<NguoiDung>();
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
				NguoiDungProviderBaseCore.Fill(reader, rows, start, pageLength);
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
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
		/// Returns rows meeting the filter parameters from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">The sort expression.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of NguoiDung objects.</returns>
		public override TList<NguoiDung> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection filter = null;
			if (parameters != null)
				filter = parameters.GetParameters();
			else
				filter = new SqlFilterParameterCollection();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_Find_Dynamic", typeof(NguoiDungColumn), filter, orderBy, start, pageLength);
			for (int i = 0; i < filter.Count; i++)
			{
				SqlFilterParameter p = filter[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}

			IDataReader reader = null;
			TList<NguoiDung> rows = new TList<NguoiDung>();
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
				NguoiDungProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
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

		#region GetAll

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of NguoiDung objects.</returns>
		public override TList<NguoiDung> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<NguoiDung> rows = new TList<NguoiDung>();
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
				NguoiDungProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region GetPaged

		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The filter clause, without WHERE. Null or empty for all rows.</param>
		/// <param name="orderBy">The order-by clause, without ORDER BY. Null or empty for the key order.</param>
		/// <param name="start">Page index.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of NguoiDung objects.</returns>
		public override TList<NguoiDung> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<NguoiDung> rows = new TList<NguoiDung>();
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
				NguoiDungProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region GetById

		/// <summary>
		/// Gets a row from the DataSource based on the Id key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">The Id value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the NguoiDung class.</returns>
		public override NguoiDung GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);

			IDataReader reader = null;
			TList<NguoiDung> rows = new TList<NguoiDung>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				NguoiDungProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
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

		#region GetByTenTruyCap

		/// <summary>
		/// Gets a row from the DataSource based on the TenTruyCap key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_tenTruyCap">The TenTruyCap value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the NguoiDung class.</returns>
		public override NguoiDung GetByTenTruyCap(TransactionManager transactionManager, string _tenTruyCap, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_GetByTenTruyCap", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TenTruyCap", DbType.AnsiString, _tenTruyCap);

			IDataReader reader = null;
			TList<NguoiDung> rows = new TList<NguoiDung>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTenTruyCap", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				NguoiDungProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTenTruyCap", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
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

		#region BulkInsert

		/// <summary>
		/// Bulk inserts the entities in the Added state with one SqlBulkCopy.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object or null.</param>
		/// <param name="entities">The <see cref="TList{NguoiDung}"/> to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<NguoiDung> entities)
		{
			SqlBulkCopy bulkCopy = null;
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "NguoiDung";

			DataTable table = new DataTable();
			DataColumn col;
			col = table.Columns.Add("Id", typeof(System.Int32));
			col.AllowDBNull = false;
			col = table.Columns.Add("HoTen", typeof(System.String));
			col.AllowDBNull = false;
			col = table.Columns.Add("TenTruyCap", typeof(System.String));
			col.AllowDBNull = false;
			col = table.Columns.Add("MatKhau", typeof(System.String));
			col.AllowDBNull = false;
			col = table.Columns.Add("MaTruyCap", typeof(System.String));
			col.AllowDBNull = false;
			col = table.Columns.Add("NgayCapNhat", typeof(System.DateTime));
			col.AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("HoTen", "HoTen");
			bulkCopy.ColumnMappings.Add("TenTruyCap", "TenTruyCap");
			bulkCopy.ColumnMappings.Add("MatKhau", "MatKhau");
			bulkCopy.ColumnMappings.Add("MaTruyCap", "MaTruyCap");
			bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");

			foreach (NguoiDung entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = table.NewRow();
				row["Id"] = entity.Id;
				row["HoTen"] = entity.HoTen;
				row["TenTruyCap"] = entity.TenTruyCap;
				row["MatKhau"] = entity.MatKhau;
				row["MaTruyCap"] = entity.MaTruyCap;
				row["NgayCapNhat"] = entity.NgayCapNhat;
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

			foreach (NguoiDung entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				entity.AcceptChanges();
			}
		}
		#endregion

		#region Insert

		/// <summary>
		/// Inserts a NguoiDung object into the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="NguoiDung"/> object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, NguoiDung entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_Insert", _useStoredProcedure);
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@HoTen", DbType.String, entity.HoTen);
			database.AddInParameter(commandWrapper, "@TenTruyCap", DbType.AnsiString, entity.TenTruyCap);
			database.AddInParameter(commandWrapper, "@MatKhau", DbType.AnsiString, entity.MatKhau);
			database.AddInParameter(commandWrapper, "@MaTruyCap", DbType.AnsiString, entity.MaTruyCap);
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
			object _id = database.GetParameterValue(commandWrapper, "@Id");
			entity.Id = (int)_id;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		#endregion

		#region Update

		/// <summary>
		/// Updates a row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="NguoiDung"/> object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, NguoiDung entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NguoiDung_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@HoTen", DbType.String, entity.HoTen);
			database.AddInParameter(commandWrapper, "@TenTruyCap", DbType.AnsiString, entity.TenTruyCap);
			database.AddInParameter(commandWrapper, "@MatKhau", DbType.AnsiString, entity.MatKhau);
			database.AddInParameter(commandWrapper, "@MaTruyCap", DbType.AnsiString, entity.MaTruyCap);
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
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
