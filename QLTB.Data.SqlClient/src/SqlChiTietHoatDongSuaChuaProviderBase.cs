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
	/// This class is the Sql Server implementation of the ChiTietHoatDongSuaChuaProviderBase.
	///</summary>
	public abstract class SqlChiTietHoatDongSuaChuaProviderBase : ChiTietHoatDongSuaChuaProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlChiTietHoatDongSuaChuaProviderBase"/> class.
		/// </summary>
		public SqlChiTietHoatDongSuaChuaProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlChiTietHoatDongSuaChuaProviderBase"/> class.
		/// </summary>
		public SqlChiTietHoatDongSuaChuaProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
		/// <param name="_maHoatDongSuaChua">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _maHoatDongSuaChua)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, _maHoatDongSuaChua);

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
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(ChiTietHoatDongSuaChua), _maHoatDongSuaChua);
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
		/// <returns>Returns a typed collection of ChiTietHoatDongSuaChua objects.</returns>
		public override TList<ChiTietHoatDongSuaChua> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1) return new TList<ChiTietHoatDongSuaChua>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaCanBoQuanLy", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgaySuaChua", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HuongGiaiQuyet", DbType.String, System.DBNull.Value);

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] delims = { '=' };
			char[] trims = { '\'' };
			foreach (string whereStr in items)
			{
				if (whereStr.Trim().StartsWith("mahoatdongsuachua ") || whereStr.Trim().StartsWith("mahoatdongsuachua="))
					database.SetParameterValue(commandWrapper, "@MaHoatDongSuaChua", whereStr.Trim().Remove(0, 17).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("macanboquanly ") || whereStr.Trim().StartsWith("macanboquanly="))
					database.SetParameterValue(commandWrapper, "@MaCanBoQuanLy", whereStr.Trim().Remove(0, 13).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("ngaysuachua ") || whereStr.Trim().StartsWith("ngaysuachua="))
					database.SetParameterValue(commandWrapper, "@NgaySuaChua", whereStr.Trim().Remove(0, 11).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("huonggiaiquyet ") || whereStr.Trim().StartsWith("huonggiaiquyet="))
					database.SetParameterValue(commandWrapper, "@HuongGiaiQuyet", whereStr.Trim().Remove(0, 14).Trim().TrimStart(delims).Trim().Trim(trims));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereStr);
			}

			IDataReader reader = null;
			TList<ChiTietHoatDongSuaChua> rows = new TList<ChiTietHoatDongSuaChua>();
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
				ChiTietHoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <returns>Returns a typed collection of ChiTietHoatDongSuaChua objects.</returns>
		public override TList<ChiTietHoatDongSuaChua> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection filter = null;
			if (parameters != null)
				filter = parameters.GetParameters();
			else
				filter = new SqlFilterParameterCollection();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_Find_Dynamic", typeof(ChiTietHoatDongSuaChuaColumn), filter, orderBy, start, pageLength);
			for (int i = 0; i < filter.Count; i++)
			{
				SqlFilterParameter p = filter[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}

			IDataReader reader = null;
			TList<ChiTietHoatDongSuaChua> rows = new TList<ChiTietHoatDongSuaChua>();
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
				ChiTietHoatDongSuaChuaProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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
		/// <returns>Returns a typed collection of ChiTietHoatDongSuaChua objects.</returns>
		public override TList<ChiTietHoatDongSuaChua> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<ChiTietHoatDongSuaChua> rows = new TList<ChiTietHoatDongSuaChua>();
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
				ChiTietHoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <returns>Returns a typed collection of ChiTietHoatDongSuaChua objects.</returns>
		public override TList<ChiTietHoatDongSuaChua> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<ChiTietHoatDongSuaChua> rows = new TList<ChiTietHoatDongSuaChua>();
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
				ChiTietHoatDongSuaChuaProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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

		#region GetByMaCanBoQuanLy

		/// <summary>
		/// Gets rows from the DataSource based on the MaCanBoQuanLy foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maCanBoQuanLy">The MaCanBoQuanLy value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of ChiTietHoatDongSuaChua objects.</returns>
		public override TList<ChiTietHoatDongSuaChua> GetByMaCanBoQuanLy(TransactionManager transactionManager, string _maCanBoQuanLy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_GetByMaCanBoQuanLy", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaCanBoQuanLy", DbType.AnsiString, _maCanBoQuanLy);

			IDataReader reader = null;
			TList<ChiTietHoatDongSuaChua> rows = new TList<ChiTietHoatDongSuaChua>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaCanBoQuanLy", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ChiTietHoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaCanBoQuanLy", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region GetByMaHoatDongSuaChua

		/// <summary>
		/// Gets a row from the DataSource based on the MaHoatDongSuaChua key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maHoatDongSuaChua">The MaHoatDongSuaChua value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the ChiTietHoatDongSuaChua class.</returns>
		public override ChiTietHoatDongSuaChua GetByMaHoatDongSuaChua(TransactionManager transactionManager, int _maHoatDongSuaChua, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_GetByMaHoatDongSuaChua", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, _maHoatDongSuaChua);

			IDataReader reader = null;
			TList<ChiTietHoatDongSuaChua> rows = new TList<ChiTietHoatDongSuaChua>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaHoatDongSuaChua", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ChiTietHoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaHoatDongSuaChua", rows));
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
		/// <param name="entities">The <see cref="TList{ChiTietHoatDongSuaChua}"/> to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ChiTietHoatDongSuaChua> entities)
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
			bulkCopy.DestinationTableName = "ChiTietHoatDongSuaChua";

			DataTable table = new DataTable();
			DataColumn col;
			col = table.Columns.Add("MaHoatDongSuaChua", typeof(System.Int32));
			col.AllowDBNull = false;
			col = table.Columns.Add("MaCanBoQuanLy", typeof(System.String));
			col.AllowDBNull = true;
			col = table.Columns.Add("NgaySuaChua", typeof(System.DateTime));
			col.AllowDBNull = true;
			col = table.Columns.Add("HuongGiaiQuyet", typeof(System.String));
			col.AllowDBNull = true;
			bulkCopy.ColumnMappings.Add("MaHoatDongSuaChua", "MaHoatDongSuaChua");
			bulkCopy.ColumnMappings.Add("MaCanBoQuanLy", "MaCanBoQuanLy");
			bulkCopy.ColumnMappings.Add("NgaySuaChua", "NgaySuaChua");
			bulkCopy.ColumnMappings.Add("HuongGiaiQuyet", "HuongGiaiQuyet");

			foreach (ChiTietHoatDongSuaChua entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = table.NewRow();
				row["MaHoatDongSuaChua"] = entity.MaHoatDongSuaChua;
				row["MaCanBoQuanLy"] = entity.MaCanBoQuanLy;
				row["NgaySuaChua"] = entity.NgaySuaChua.HasValue ? (object)entity.NgaySuaChua : System.DBNull.Value;
				row["HuongGiaiQuyet"] = entity.HuongGiaiQuyet;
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

			foreach (ChiTietHoatDongSuaChua entity in entities)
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
		/// Inserts a ChiTietHoatDongSuaChua object into the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ChiTietHoatDongSuaChua"/> object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, ChiTietHoatDongSuaChua entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, entity.MaHoatDongSuaChua);
			database.AddInParameter(commandWrapper, "@MaCanBoQuanLy", DbType.AnsiString, entity.MaCanBoQuanLy);
			database.AddInParameter(commandWrapper, "@NgaySuaChua", DbType.DateTime, entity.NgaySuaChua.HasValue ? (object)entity.NgaySuaChua : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HuongGiaiQuyet", DbType.String, entity.HuongGiaiQuyet);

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

		#region Update

		/// <summary>
		/// Updates a row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ChiTietHoatDongSuaChua"/> object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, ChiTietHoatDongSuaChua entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ChiTietHoatDongSuaChua_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, entity.MaHoatDongSuaChua);
			database.AddInParameter(commandWrapper, "@MaCanBoQuanLy", DbType.AnsiString, entity.MaCanBoQuanLy);
			database.AddInParameter(commandWrapper, "@NgaySuaChua", DbType.DateTime, entity.NgaySuaChua.HasValue ? (object)entity.NgaySuaChua : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HuongGiaiQuyet", DbType.String, entity.HuongGiaiQuyet);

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
