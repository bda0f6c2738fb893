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
	/// This class is the Sql Server implementation of the CanBoProviderBase.
	///</summary>
	public abstract class SqlCanBoProviderBase : CanBoProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlCanBoProviderBase"/> class.
		/// </summary>
		public SqlCanBoProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlCanBoProviderBase"/> class.
		/// </summary>
		public SqlCanBoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
		/// <param name="_maCanBo">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, string _maCanBo)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, _maCanBo);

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
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(CanBo), _maCanBo);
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
		/// <returns>Returns a typed collection of CanBo objects.</returns>
		public override TList<CanBo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1) return new TList<CanBo>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenTruyCap", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MatKhau", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HoTen", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayTao", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaQuyen", DbType.Int32, System.DBNull.Value);

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] delims = { '=' };
			char[] trims = { '\'' };
			foreach (string whereStr in items)
			{
				if (whereStr.Trim().StartsWith("macanbo ") || whereStr.Trim().StartsWith("macanbo="))
					database.SetParameterValue(commandWrapper, "@MaCanBo", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("tentruycap ") || whereStr.Trim().StartsWith("tentruycap="))
					database.SetParameterValue(commandWrapper, "@TenTruyCap", whereStr.Trim().Remove(0, 10).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("matkhau ") || whereStr.Trim().StartsWith("matkhau="))
					database.SetParameterValue(commandWrapper, "@MatKhau", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("hoten ") || whereStr.Trim().StartsWith("hoten="))
					database.SetParameterValue(commandWrapper, "@HoTen", whereStr.Trim().Remove(0, 5).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("ngaytao ") || whereStr.Trim().StartsWith("ngaytao="))
					database.SetParameterValue(commandWrapper, "@NgayTao", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("maquyen ") || whereStr.Trim().StartsWith("maquyen="))
					database.SetParameterValue(commandWrapper, "@MaQuyen", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereStr);
			}

			IDataReader reader = null;
			TList<CanBo> rows = new TList<CanBo>();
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
				CanBoProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <returns>Returns a typed collection of CanBo objects.</returns>
		public override TList<CanBo> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection filter = null;
			if (parameters != null)
				filter = parameters.GetParameters();
			else
				filter = new SqlFilterParameterCollection();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_Find_Dynamic", typeof(CanBoColumn), filter, orderBy, start, pageLength);
			for (int i = 0; i < filter.Count; i++)
			{
				SqlFilterParameter p = filter[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}

			IDataReader reader = null;
			TList<CanBo> rows = new TList<CanBo>();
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
				CanBoProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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
		/// <returns>Returns a typed collection of CanBo objects.</returns>
		public override TList<CanBo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<CanBo> rows = new TList<CanBo>();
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
				CanBoProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <returns>Returns a typed collection of CanBo objects.</returns>
		public override TList<CanBo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<CanBo> rows = new TList<CanBo>();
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
				CanBoProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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

		#region GetByMaQuyen

		/// <summary>
		/// Gets rows from the DataSource based on the MaQuyen foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maQuyen">The MaQuyen value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of CanBo objects.</returns>
		public override TList<CanBo> GetByMaQuyen(TransactionManager transactionManager, int _maQuyen, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_GetByMaQuyen", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaQuyen", DbType.Int32, _maQuyen);

			IDataReader reader = null;
			TList<CanBo> rows = new TList<CanBo>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaQuyen", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				CanBoProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaQuyen", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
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
		/// <returns>Returns an instance of the CanBo class.</returns>
		public override CanBo GetByTenTruyCap(TransactionManager transactionManager, string _tenTruyCap, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_GetByTenTruyCap", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TenTruyCap", DbType.String, _tenTruyCap);

			IDataReader reader = null;
			TList<CanBo> rows = new TList<CanBo>();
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
				CanBoProviderBaseCore.Fill(reader, rows, start, pageLength);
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

		#region GetByMaCanBo

		/// <summary>
		/// Gets a row from the DataSource based on the MaCanBo key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo">The MaCanBo value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the CanBo class.</returns>
		public override CanBo GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_GetByMaCanBo", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, _maCanBo);

			IDataReader reader = null;
			TList<CanBo> rows = new TList<CanBo>();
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
				CanBoProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaCanBo", rows));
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
		/// <param name="entities">The <see cref="TList{CanBo}"/> to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<CanBo> entities)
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
			bulkCopy.DestinationTableName = "CanBo";

			DataTable table = new DataTable();
			DataColumn col;
			col = table.Columns.Add("MaCanBo", typeof(System.String));
			col.AllowDBNull = false;
			col = table.Columns.Add("TenTruyCap", typeof(System.String));
			col.AllowDBNull = false;
			col = table.Columns.Add("MatKhau", typeof(System.String));
			col.AllowDBNull = false;
			col = table.Columns.Add("HoTen", typeof(System.String));
			col.AllowDBNull = true;
			col = table.Columns.Add("NgayTao", typeof(System.DateTime));
			col.AllowDBNull = false;
			col = table.Columns.Add("MaQuyen", typeof(System.Int32));
			col.AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("MaCanBo", "MaCanBo");
			bulkCopy.ColumnMappings.Add("TenTruyCap", "TenTruyCap");
			bulkCopy.ColumnMappings.Add("MatKhau", "MatKhau");
			bulkCopy.ColumnMappings.Add("HoTen", "HoTen");
			bulkCopy.ColumnMappings.Add("NgayTao", "NgayTao");
			bulkCopy.ColumnMappings.Add("MaQuyen", "MaQuyen");

			foreach (CanBo entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = table.NewRow();
				row["MaCanBo"] = entity.MaCanBo;
				row["TenTruyCap"] = entity.TenTruyCap;
				row["MatKhau"] = entity.MatKhau;
				row["HoTen"] = entity.HoTen;
				row["NgayTao"] = entity.NgayTao;
				row["MaQuyen"] = entity.MaQuyen;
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

			foreach (CanBo entity in entities)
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
		/// Inserts a CanBo object into the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="CanBo"/> object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, CanBo entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, entity.MaCanBo);
			database.AddInParameter(commandWrapper, "@TenTruyCap", DbType.String, entity.TenTruyCap);
			database.AddInParameter(commandWrapper, "@MatKhau", DbType.String, entity.MatKhau);
			database.AddInParameter(commandWrapper, "@HoTen", DbType.String, entity.HoTen);
			database.AddInParameter(commandWrapper, "@NgayTao", DbType.DateTime, entity.NgayTao);
			database.AddInParameter(commandWrapper, "@MaQuyen", DbType.Int32, entity.MaQuyen);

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
			entity.OriginalMaCanBo = entity.MaCanBo;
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
		/// <param name="entity">The <see cref="CanBo"/> object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, CanBo entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CanBo_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, entity.MaCanBo);
			database.AddInParameter(commandWrapper, "@OriginalMaCanBo", DbType.AnsiString, entity.OriginalMaCanBo);
			database.AddInParameter(commandWrapper, "@TenTruyCap", DbType.String, entity.TenTruyCap);
			database.AddInParameter(commandWrapper, "@MatKhau", DbType.String, entity.MatKhau);
			database.AddInParameter(commandWrapper, "@HoTen", DbType.String, entity.HoTen);
			database.AddInParameter(commandWrapper, "@NgayTao", DbType.DateTime, entity.NgayTao);
			database.AddInParameter(commandWrapper, "@MaQuyen", DbType.Int32, entity.MaQuyen);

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
			entity.OriginalMaCanBo = entity.MaCanBo;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
