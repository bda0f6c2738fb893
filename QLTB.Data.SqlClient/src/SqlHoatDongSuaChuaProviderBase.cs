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
	/// This class is the Sql Server implementation of the HoatDongSuaChuaProviderBase.
	///</summary>
	public abstract class SqlHoatDongSuaChuaProviderBase : HoatDongSuaChuaProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlHoatDongSuaChuaProviderBase"/> class.
		/// </summary>
		public SqlHoatDongSuaChuaProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlHoatDongSuaChuaProviderBase"/> class.
		/// </summary>
		public SqlHoatDongSuaChuaProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_Delete", _useStoredProcedure);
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
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(HoatDongSuaChua), _maHoatDongSuaChua);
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
		/// <returns>Returns a typed collection of HoatDongSuaChua objects.</returns>
		public override TList<HoatDongSuaChua> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1) return new TList<HoatDongSuaChua>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaThietBi", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaLoaiTinhTrang", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GhiChu", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, System.DBNull.Value);

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] delims = { '=' };
			char[] trims = { '\'' };
			foreach (string whereStr in items)
			{
				if (whereStr.Trim().StartsWith("mahoatdongsuachua ") || whereStr.Trim().StartsWith("mahoatdongsuachua="))
					database.SetParameterValue(commandWrapper, "@MaHoatDongSuaChua", whereStr.Trim().Remove(0, 17).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("mathietbi ") || whereStr.Trim().StartsWith("mathietbi="))
					database.SetParameterValue(commandWrapper, "@MaThietBi", whereStr.Trim().Remove(0, 9).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("maloaitinhtrang ") || whereStr.Trim().StartsWith("maloaitinhtrang="))
					database.SetParameterValue(commandWrapper, "@MaLoaiTinhTrang", whereStr.Trim().Remove(0, 15).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("trangthai ") || whereStr.Trim().StartsWith("trangthai="))
					database.SetParameterValue(commandWrapper, "@TrangThai", whereStr.Trim().Remove(0, 9).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("ngaycapnhat ") || whereStr.Trim().StartsWith("ngaycapnhat="))
					database.SetParameterValue(commandWrapper, "@NgayCapNhat", whereStr.Trim().Remove(0, 11).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("ghichu ") || whereStr.Trim().StartsWith("ghichu="))
					database.SetParameterValue(commandWrapper, "@GhiChu", whereStr.Trim().Remove(0, 6).Trim().TrimStart(delims).Trim().Trim(trims));
				else if (whereStr.Trim().StartsWith("macanbo ") || whereStr.Trim().StartsWith("macanbo="))
					database.SetParameterValue(commandWrapper, "@MaCanBo", whereStr.Trim().Remove(0, 7).Trim().TrimStart(delims).Trim().Trim(trims));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereStr);
			}

			IDataReader reader = null;
			TList<HoatDongSuaChua> rows = new TList<HoatDongSuaChua>();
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
				HoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <returns>Returns a typed collection of HoatDongSuaChua objects.</returns>
		public override TList<HoatDongSuaChua> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection filter = null;
			if (parameters != null)
				filter = parameters.GetParameters();
			else
				filter = new SqlFilterParameterCollection();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_Find_Dynamic", typeof(HoatDongSuaChuaColumn), filter, orderBy, start, pageLength);
			for (int i = 0; i < filter.Count; i++)
			{
				SqlFilterParameter p = filter[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}

			IDataReader reader = null;
			TList<HoatDongSuaChua> rows = new TList<HoatDongSuaChua>();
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
				HoatDongSuaChuaProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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
		/// <returns>Returns a typed collection of HoatDongSuaChua objects.</returns>
		public override TList<HoatDongSuaChua> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<HoatDongSuaChua> rows = new TList<HoatDongSuaChua>();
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
				HoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <returns>Returns a typed collection of HoatDongSuaChua objects.</returns>
		public override TList<HoatDongSuaChua> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<HoatDongSuaChua> rows = new TList<HoatDongSuaChua>();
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
				HoatDongSuaChuaProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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
		/// <returns>Returns a typed collection of HoatDongSuaChua objects.</returns>
		public override TList<HoatDongSuaChua> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_GetByMaCanBo", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaCanBo", DbType.AnsiString, _maCanBo);

			IDataReader reader = null;
			TList<HoatDongSuaChua> rows = new TList<HoatDongSuaChua>();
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
				HoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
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

		#region GetByMaLoaiTinhTrang

		/// <summary>
		/// Gets rows from the DataSource based on the MaLoaiTinhTrang foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maLoaiTinhTrang">The MaLoaiTinhTrang value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of HoatDongSuaChua objects.</returns>
		public override TList<HoatDongSuaChua> GetByMaLoaiTinhTrang(TransactionManager transactionManager, int _maLoaiTinhTrang, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_GetByMaLoaiTinhTrang", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaLoaiTinhTrang", DbType.Int32, _maLoaiTinhTrang);

			IDataReader reader = null;
			TList<HoatDongSuaChua> rows = new TList<HoatDongSuaChua>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaLoaiTinhTrang", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				HoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaLoaiTinhTrang", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region GetByMaThietBi

		/// <summary>
		/// Gets rows from the DataSource based on the MaThietBi foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_maThietBi">The MaThietBi value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of HoatDongSuaChua objects.</returns>
		public override TList<HoatDongSuaChua> GetByMaThietBi(TransactionManager transactionManager, int _maThietBi, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_GetByMaThietBi", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaThietBi", DbType.Int32, _maThietBi);

			IDataReader reader = null;
			TList<HoatDongSuaChua> rows = new TList<HoatDongSuaChua>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMaThietBi", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				HoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMaThietBi", rows));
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
		/// <returns>Returns an instance of the HoatDongSuaChua class.</returns>
		public override HoatDongSuaChua GetByMaHoatDongSuaChua(TransactionManager transactionManager, int _maHoatDongSuaChua, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_GetByMaHoatDongSuaChua", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, _maHoatDongSuaChua);

			IDataReader reader = null;
			TList<HoatDongSuaChua> rows = new TList<HoatDongSuaChua>();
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
				HoatDongSuaChuaProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		/// <param name="entities">The <see cref="TList{HoatDongSuaChua}"/> to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<HoatDongSuaChua> entities)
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
			bulkCopy.DestinationTableName = "HoatDongSuaChua";

			DataTable table = new DataTable();
			DataColumn col;
			col = table.Columns.Add("MaHoatDongSuaChua", typeof(System.Int32));
			col.AllowDBNull = false;
			col = table.Columns.Add("MaThietBi", typeof(System.Int32));
			col.AllowDBNull = false;
			col = table.Columns.Add("MaLoaiTinhTrang", typeof(System.Int32));
			col.AllowDBNull = false;
			col = table.Columns.Add("TrangThai", typeof(System.Boolean));
			col.AllowDBNull = false;
			col = table.Columns.Add("NgayCapNhat", typeof(System.DateTime));
			col.AllowDBNull = false;
			col = table.Columns.Add("GhiChu", typeof(System.String));
			col.AllowDBNull = true;
			col = table.Columns.Add("MaCanBo", typeof(System.String));
			col.AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("MaHoatDongSuaChua", "MaHoatDongSuaChua");
			bulkCopy.ColumnMappings.Add("MaThietBi", "MaThietBi");
			bulkCopy.ColumnMappings.Add("MaLoaiTinhTrang", "MaLoaiTinhTrang");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
			bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
			bulkCopy.ColumnMappings.Add("GhiChu", "GhiChu");
			bulkCopy.ColumnMappings.Add("MaCanBo", "MaCanBo");

			foreach (HoatDongSuaChua entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = table.NewRow();
				row["MaHoatDongSuaChua"] = entity.MaHoatDongSuaChua;
				row["MaThietBi"] = entity.MaThietBi;
				row["MaLoaiTinhTrang"] = entity.MaLoaiTinhTrang;
				row["TrangThai"] = entity.TrangThai;
				row["NgayCapNhat"] = entity.NgayCapNhat;
				row["GhiChu"] = entity.GhiChu;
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

			foreach (HoatDongSuaChua entity in entities)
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
		/// Inserts a HoatDongSuaChua object into the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="HoatDongSuaChua"/> object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, HoatDongSuaChua entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_Insert", _useStoredProcedure);
			database.AddOutParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@MaThietBi", DbType.Int32, entity.MaThietBi);
			database.AddInParameter(commandWrapper, "@MaLoaiTinhTrang", DbType.Int32, entity.MaLoaiTinhTrang);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@GhiChu", DbType.String, entity.GhiChu);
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
			object _maHoatDongSuaChua = database.GetParameterValue(commandWrapper, "@MaHoatDongSuaChua");
			entity.MaHoatDongSuaChua = (int)_maHoatDongSuaChua;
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
		/// <param name="entity">The <see cref="HoatDongSuaChua"/> object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, HoatDongSuaChua entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoatDongSuaChua_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MaHoatDongSuaChua", DbType.Int32, entity.MaHoatDongSuaChua);
			database.AddInParameter(commandWrapper, "@MaThietBi", DbType.Int32, entity.MaThietBi);
			database.AddInParameter(commandWrapper, "@MaLoaiTinhTrang", DbType.Int32, entity.MaLoaiTinhTrang);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@GhiChu", DbType.String, entity.GhiChu);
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
