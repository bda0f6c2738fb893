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
	/// This class is the Sql Server implementation of the PhongHocProviderBase.
	///</summary>
	public abstract class SqlPhongHocProviderBase : PhongHocProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlPhongHocProviderBase"/> class.
		/// </summary>
		public SqlPhongHocProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlPhongHocProviderBase"/> class.
		/// </summary>
		public SqlPhongHocProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
		/// <param name="_maPhong">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _maPhong)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, _maPhong);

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
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(PhongHoc), _maPhong);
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
		/// <returns>Returns a typed collection of PhongHoc objects.</returns>
		public override TList<PhongHoc> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1) return new TList<PhongHoc>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenPhong", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaKieu", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, System.DBNull.Value);

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] delims = { '=' };
			char[] trims = { '\'' };
			foreach (string whereStr in items)
			{
				if (whereStr.Trim().StartsWith("maphong ") || whereStr.Trim().StartsWith("maphong="))
					database.SetParameterValue(commandWrapper, "@MaPhong", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("tenphong ") || whereStr.Trim().StartsWith("tenphong="))
					database.SetParameterValue(commandWrapper, "@TenPhong", whereStr.Trim().Remove(0, 8).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("makieu ") || whereStr.Trim().StartsWith("makieu="))
					database.SetParameterValue(commandWrapper, "@MaKieu", whereStr.Trim().Remove(0, 6).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("macanbo ") || whereStr.Trim().StartsWith("macanbo="))
					database.SetParameterValue(commandWrapper, "@MaCanBo", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereStr);
			}

			IDataReader reader = null;
			TList<PhongHoc> rows = new TList<PhongHoc>();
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
				PhongHocProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <returns>Returns a typed collection of PhongHoc objects.</returns>
		public override TList<PhongHoc> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection filter = null;
			if (parameters != null)
				filter = parameters.GetParameters();
			else
				filter = new SqlFilterParameterCollection();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_Find_Dynamic", typeof(PhongHocColumn), filter, orderBy, start, pageLength);
			for (int i = 0; i < filter.Count; i++)
			{
				SqlFilterParameter p = filter[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}

			IDataReader reader = null;
			TList<PhongHoc> rows = new TList<PhongHoc>();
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
				PhongHocProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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
		/// <returns>Returns a typed collection of PhongHoc objects.</returns>
		public override TList<PhongHoc> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<PhongHoc> rows = new TList<PhongHoc>();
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
				PhongHocProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <returns>Returns a typed collection of PhongHoc objects.</returns>
		public override TList<PhongHoc> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<PhongHoc> rows = new TList<PhongHoc>();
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
				PhongHocProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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

		#region GetByMaCanBo

		/// <summary>
		/// Gets rows from the DataSource based on the MaCanBo foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBo">The MaCanBo value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of PhongHoc objects.</returns>
		public override TList<PhongHoc> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_GetByMaCanBo", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, _maCanBo);

			IDataReader reader = null;
			TList<PhongHoc> rows = new TList<PhongHoc>();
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
				PhongHocProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaCanBo", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region GetByMaKieu

		/// <summary>
		/// Gets rows from the DataSource based on the MaKieu foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maKieu">The MaKieu value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of PhongHoc objects.</returns>
		public override TList<PhongHoc> GetByMaKieu(TransactionManager transactionManager, int _maKieu, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_GetByMaKieu", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaKieu", DbType.Int32, _maKieu);

			IDataReader reader = null;
			TList<PhongHoc> rows = new TList<PhongHoc>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaKieu", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				PhongHocProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaKieu", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region GetByMaPhong

		/// <summary>
		/// Gets a row from the DataSource based on the MaPhong key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maPhong">The MaPhong value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the PhongHoc class.</returns>
		public override PhongHoc GetByMaPhong(TransactionManager transactionManager, int _maPhong, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_GetByMaPhong", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, _maPhong);

			IDataReader reader = null;
			TList<PhongHoc> rows = new TList<PhongHoc>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaPhong", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				PhongHocProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaPhong", rows));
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
		/// <param name="entities">The <see cref="TList{PhongHoc}"/> to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<PhongHoc> entities)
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
			bulkCopy.DestinationTableName = "PhongHoc";

			DataTable table = new DataTable();
			DataColumn col;
			col = table.Columns.Add("MaPhong", typeof(System.Int32));
			col.AllowDBNull = false;
			col = table.Columns.Add("TenPhong", typeof(System.String));
			col.AllowDBNull = true;
			col = table.Columns.Add("MaKieu", typeof(System.Int32));
			col.AllowDBNull = false;
			col = table.Columns.Add("MaCanBo", typeof(System.String));
			col.AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("MaPhong", "MaPhong");
			bulkCopy.ColumnMappings.Add("TenPhong", "TenPhong");
			bulkCopy.ColumnMappings.Add("MaKieu", "MaKieu");
			bulkCopy.ColumnMappings.Add("MaCanBo", "MaCanBo");

			foreach (PhongHoc entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = table.NewRow();
				row["MaPhong"] = entity.MaPhong;
				row["TenPhong"] = entity.TenPhong;
				row["MaKieu"] = entity.MaKieu;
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

			foreach (PhongHoc entity in entities)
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
		/// Inserts a PhongHoc object into the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="PhongHoc"/> object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, PhongHoc entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_Insert", _useStoredProcedure);
			database.AddOutParameter(commandWrapper, "@MaPhong", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@TenPhong", DbType.String, entity.TenPhong);
			database.AddInParameter(commandWrapper, "@MaKieu", DbType.Int32, entity.MaKieu);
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
			object _maPhong = database.GetParameterValue(commandWrapper, "@MaPhong");
			entity.MaPhong = (int)_maPhong;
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
		/// <param name="entity">The <see cref="PhongHoc"/> object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, PhongHoc entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PhongHoc_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaPhong", DbType.Int32, entity.MaPhong);
			database.AddInParameter(commandWrapper, "@TenPhong", DbType.String, entity.TenPhong);
			database.AddInParameter(commandWrapper, "@MaKieu", DbType.Int32, entity.MaKieu);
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
