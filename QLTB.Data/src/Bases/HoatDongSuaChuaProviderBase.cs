#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.ObjectModel;
using QLTB.Data;
using QLTB.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using QLTB.Entities;

using System.Collections.Generic;
#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="HoatDongSuaChuaProviderBase"/> implementation. It exposes predefined Query methods in addition to the standard CRUD interface.
	///</summary>
	/// <remarks>
	/// The functionalities provided in this class are implemented by the concrete provider <see cref="HoatDongSuaChuaProvider"/> class via inheritance. 
	/// Override methods defined here in provider's concrete type to modify the behavior. 
	///</remarks>
	public abstract class HoatDongSuaChuaProviderBaseCore : EntityProviderBase<QLTB.Entities.HoatDongSuaChua, QLTB.Entities.HoatDongSuaChuaKey>
	{	
		#region Delete methods 	

		/// <summary>
		/// Deletes a record from the <see cref="HoatDongSuaChua"/> data source. 
		/// </summary>
		/// <param name="_maHoatDongSuaChua">Key value whose corresponding record will be deleted.</param>
		/// <returns>true if operation is successful.</returns>
		public bool Delete(int _maHoatDongSuaChua)
		{
			// No transaction manager is passed; the concrete Delete override decides how to run
			// without one.
			return Delete(null, _maHoatDongSuaChua);
		}
		
		/// <summary>
		/// Deletes a record from the <see cref="HoatDongSuaChua"/> data source with a value in the <see cref="HoatDongSuaChua.MaHoatDongSuaChua"/> property. 
		/// </summary>
		/// <param name="_maHoatDongSuaChua">Key value whose corresponding record will be deleted.</param>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <returns>true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _maHoatDongSuaChua);

		/// <summary>
		/// Deletes a record from the <see cref="HoatDongSuaChua"/> data source with a value in the <see cref="HoatDongSuaChua.MaHoatDongSuaChua"/> property. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="key"><see cref="HoatDongSuaChuaKey"/> key class</param>
		/// <returns>true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.HoatDongSuaChuaKey key)
		{
			// Unwraps the key class to its single int member, so both delete paths end in the same
			// abstract method.
			return Delete(transactionManager, key.MaHoatDongSuaChua);
		}
		#endregion 
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaCanBo(string _maCanBo)
		{
			// count only satisfies the out parameter. The callee must assign it, so the -1 is
			// never seen. Start 0 with int.MaxValue means no paging: all matching rows are
			// returned.
			int count = -1;
			return GetByMaCanBo(_maCanBo, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maCanBo"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo)
		{
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength)
		{
			int count = -1;
			return GetByMaCanBo(transactionManager, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaCanBo(string _maCanBo, int start, int pageLength)
		{
			int count =  -1;
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">count</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaCanBo(string _maCanBo, int start, int pageLength, out int count)
		{
			return GetByMaCanBo(null, _maCanBo, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maCanBo"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of records that match the criteria in the database.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public abstract QLTB.Entities.TList<HoatDongSuaChua> GetByMaCanBo(TransactionManager transactionManager, string _maCanBo, int start, int pageLength, out int count);
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaLoaiTinhTrang(int _maLoaiTinhTrang)
		{
			// As with GetByMaCanBo, this overload returns every matching row and discards the
			// count.
			int count = -1;
			return GetByMaLoaiTinhTrang(_maLoaiTinhTrang, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaLoaiTinhTrang(TransactionManager transactionManager, int _maLoaiTinhTrang)
		{
			int count = -1;
			return GetByMaLoaiTinhTrang(transactionManager, _maLoaiTinhTrang, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaLoaiTinhTrang(TransactionManager transactionManager, int _maLoaiTinhTrang, int start, int pageLength)
		{
			int count = -1;
			return GetByMaLoaiTinhTrang(transactionManager, _maLoaiTinhTrang, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaLoaiTinhTrang(int _maLoaiTinhTrang, int start, int pageLength)
		{
			int count =  -1;
			return GetByMaLoaiTinhTrang(null, _maLoaiTinhTrang, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">count</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaLoaiTinhTrang(int _maLoaiTinhTrang, int start, int pageLength, out int count)
		{
			return GetByMaLoaiTinhTrang(null, _maLoaiTinhTrang, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maLoaiTinhTrang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of records that match the criteria in the database.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public abstract QLTB.Entities.TList<HoatDongSuaChua> GetByMaLoaiTinhTrang(TransactionManager transactionManager, int _maLoaiTinhTrang, int start, int pageLength, out int count);
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maThietBi"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaThietBi(int _maThietBi)
		{
			// As with GetByMaCanBo, this overload returns every matching row and discards the
			// count.
			int count = -1;
			return GetByMaThietBi(_maThietBi, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maThietBi"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaThietBi(TransactionManager transactionManager, int _maThietBi)
		{
			int count = -1;
			return GetByMaThietBi(transactionManager, _maThietBi, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maThietBi"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaThietBi(TransactionManager transactionManager, int _maThietBi, int start, int pageLength)
		{
			int count = -1;
			return GetByMaThietBi(transactionManager, _maThietBi, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maThietBi"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaThietBi(int _maThietBi, int start, int pageLength)
		{
			int count =  -1;
			return GetByMaThietBi(null, _maThietBi, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="_maThietBi"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">count</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public QLTB.Entities.TList<HoatDongSuaChua> GetByMaThietBi(int _maThietBi, int start, int pageLength, out int count)
		{
			return GetByMaThietBi(null, _maThietBi, start, pageLength, out count);
		}
		
		/// <summary>
		///  Retrieves a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maThietBi"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of records that match the criteria in the database.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public abstract QLTB.Entities.TList<HoatDongSuaChua> GetByMaThietBi(TransactionManager transactionManager, int _maThietBi, int start, int pageLength, out int count);
			
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on its unique composite index(es).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="key"><see cref="HoatDongSuaChuaKey"/> key class</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public override QLTB.Entities.HoatDongSuaChua Get(TransactionManager transactionManager, QLTB.Entities.HoatDongSuaChuaKey key, int start, int pageLength)
		{
			// start and pageLength pass straight through. The key lookup returns a single entity,
			// not a list.
			return GetByMaHoatDongSuaChua(transactionManager, key.MaHoatDongSuaChua, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on its unique composite index(es).
		/// </summary>
		/// <param name="_maHoatDongSuaChua">Key value whose corresponding record will be retrieved.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public HoatDongSuaChua GetByMaHoatDongSuaChua(int _maHoatDongSuaChua)
		{
			int count = -1;
			// Whole range with no transaction manager; the count is discarded.
			return GetByMaHoatDongSuaChua(null, _maHoatDongSuaChua, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on its unique composite index(es).
		/// </summary>
		/// <param name="_maHoatDongSuaChua">Key value whose corresponding record will be retrieved.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public HoatDongSuaChua GetByMaHoatDongSuaChua(int _maHoatDongSuaChua, int start, int pageLength)
		{
			int count = -1;
			return GetByMaHoatDongSuaChua(null, _maHoatDongSuaChua, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on its unique composite index(es).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maHoatDongSuaChua">Key value whose corresponding record will be retrieved.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public HoatDongSuaChua GetByMaHoatDongSuaChua(TransactionManager transactionManager, int _maHoatDongSuaChua)
		{
			int count = -1;
			return GetByMaHoatDongSuaChua(transactionManager, _maHoatDongSuaChua, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on its unique composite index(es).
		/// </summary>
		/// <param name="_maHoatDongSuaChua">Key value whose corresponding record will be retrieved.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of records that match the criteria in the database.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public HoatDongSuaChua GetByMaHoatDongSuaChua(int _maHoatDongSuaChua, int start, int pageLength, out int count)
		{
			return GetByMaHoatDongSuaChua(null, _maHoatDongSuaChua, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on its unique composite index(es).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maHoatDongSuaChua">Key value whose corresponding record will be retrieved.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public HoatDongSuaChua GetByMaHoatDongSuaChua(TransactionManager transactionManager, int _maHoatDongSuaChua, int start, int pageLength)
		{
			int count = -1;
			return GetByMaHoatDongSuaChua(transactionManager, _maHoatDongSuaChua, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on its unique composite index(es).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="_maHoatDongSuaChua">Key value whose corresponding record will be retrieved.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of records that match the criteria in the database.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.HoatDongSuaChua"/> class.</returns>
		public abstract HoatDongSuaChua GetByMaHoatDongSuaChua(TransactionManager transactionManager, int _maHoatDongSuaChua, int start, int pageLength, out int count);
		#endregion
		
		#region Fill Collection

		/// <summary>
		/// Fill a <c>TList&lt;HoatDongSuaChua&gt;</c> From a <c>DataReader</c>.
		/// </summary>
		/// <param name="reader">The Sql DataReader to read from.</param>
		/// <param name="rows">The list to fill.</param>
		/// <param name="start">Row number from where to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <c>TList&lt;HoatDongSuaChua&gt;</c></returns>
		public static TList<HoatDongSuaChua> Fill(IDataReader reader, TList<HoatDongSuaChua> rows, int start, int pageLength)
		{
			// Provider settings are read once per call, before any row, and the same values apply
			// to the whole page.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
		
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are read and discarded. With start 20 and only 15 rows the
				// method returns here; with exactly 20 rows the page loop adds nothing. Either way
				// rows comes back as passed in, not cleared.
				if (!reader.Read())
				return rows; // not enough rows, just return
			}
			// pageLength limits the rows added. With start 20 and pageLength 10, rows 21 to 30 are
			// added, counting from 1. Callers pass int.MaxValue to take everything that is left.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					// The key stays null unless the entity factory is used, so entities built with
					// new get a null EntityTrackingKey.
					string key = null;
		
					QLTB.Entities.HoatDongSuaChua c = null;
					if (useEntityFactory)
					{
						// The tracking key is the type name and column 0 joined by a bar, e.g. key
						// 42 gives "HoatDongSuaChua|42". Column 0 must be the int key or this cast
						// throws.
						key = new System.Text.StringBuilder("HoatDongSuaChua")
						.Append("|").Append((System.Int32)reader[0]).ToString();
						// This may return an instance the entity manager already holds rather than
						// a new one, so reading the same record twice can yield the same object.
						c = EntityManager.LocateOrCreate<HoatDongSuaChua>(
						key.ToString(), // EntityTrackingKey
						"HoatDongSuaChua",	//Creational Type
						entityCreationFactoryType, // Factory used to create entity
						enableEntityTracking); // Track this entity?
					}
					else
					{
						c = new QLTB.Entities.HoatDongSuaChua();
					}
		
					// Columns are copied only when tracking is off, when the instance is newly
					// added, when PreserveChanges is in force and the cached instance is
					// Unchanged, or when DiscardChanges is in force and it is not Unchanged. In
					// every other case the cached instance keeps its current values, yet it is
					// still added to rows below.
					if (!enableEntityTracking ||
						c.EntityState == EntityState.Added ||
						(enableEntityTracking && (
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)))
					{
			
						// Events stay suppressed while the columns are assigned and are switched
						// back on after AcceptChanges, so these assignments raise no change
						// events.
						c.SuppressEntityEvents = true;
						// Ordinals 0 to 6 must follow the column order of the query that produced
						// the reader; a reordered select list casts the wrong column.
						c.MaHoatDongSuaChua = (System.Int32)reader[0];
						c.MaThietBi = (System.Int32)reader[1];
						c.MaLoaiTinhTrang = (System.Int32)reader[2];
						c.TrangThai = (System.Boolean)reader[3];
						c.NgayCapNhat = (System.DateTime)reader[4];
						// Only GhiChu is checked for DBNull; a null in any other column makes its
						// direct cast throw InvalidCastException.
						c.GhiChu = (reader.IsDBNull(5))?null:(System.String)reader[5];
						c.MaCanBo = (System.String)reader[6];
						c.EntityTrackingKey = key;
						// Marks the values just read as the unchanged baseline, so the entity is
						// not seen as modified.
						c.AcceptChanges();
						c.SuppressEntityEvents = false;
						}
					// Every row read in the page is added, whether or not its columns were
					// overwritten above.
					rows.Add(c);
				}
				return rows;
			}
			
		#endregion
		
		#region Refresh Method
		
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.HoatDongSuaChua"/> object with the <see cref="IDataReader"/> object.
		/// </summary>	
		/// <param name="reader">The Sql DataReader to read from.</param>
		/// <param name="entity">The <see cref="QLTB.Entities.HoatDongSuaChua"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, QLTB.Entities.HoatDongSuaChua entity)
		{
			// Reads at most one row. With an empty reader the entity is left untouched and
			// AcceptChanges is not called.
			if (!reader.Read()) return;
			
			// Same ordinal layout as Fill: columns 0 to 6 must be in this order.
			entity.MaHoatDongSuaChua = (System.Int32)reader[0];
			entity.MaThietBi = (System.Int32)reader[1];
			entity.MaLoaiTinhTrang = (System.Int32)reader[2];
			entity.TrangThai = (System.Boolean)reader[3];
			entity.NgayCapNhat = (System.DateTime)reader[4];
			entity.GhiChu = (reader.IsDBNull(5))?null:(System.String)reader[5];
			entity.MaCanBo = (System.String)reader[6];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.HoatDongSuaChua"/> object with the first row of a <see cref="DataSet"/>.
		/// </summary>	
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="QLTB.Entities.HoatDongSuaChua"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, QLTB.Entities.HoatDongSuaChua entity)
		{
			// Requires at least one table with at least one row; otherwise an
			// IndexOutOfRangeException is thrown here. Only the first row is used, and columns are
			// read by name, so their order does not matter here, unlike in the reader overload.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.MaHoatDongSuaChua = (System.Int32)dataRow["MaHoatDongSuaChua"];
			entity.MaThietBi = (System.Int32)dataRow["MaThietBi"];
			entity.MaLoaiTinhTrang = (System.Int32)dataRow["MaLoaiTinhTrang"];
			entity.TrangThai = (System.Boolean)dataRow["TrangThai"];
			entity.NgayCapNhat = (System.DateTime)dataRow["NgayCapNhat"];
			// GhiChu is the only column allowed to be DBNull, as in the reader overload.
			entity.GhiChu = Convert.IsDBNull(dataRow["GhiChu"]) ? null : (System.String)dataRow["GhiChu"];
			entity.MaCanBo = (System.String)dataRow["MaCanBo"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Method

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collection only N Level Deep based on <see cref="DeepLoadType"/>.<br></br>
		/// The child Type names are matched against the collection properties of the <see cref="QLTB.Entities.HoatDongSuaChua"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="entity">The <see cref="QLTB.Entities.HoatDongSuaChua"/> object to load.</param>
		/// <param name="deep">Boolean flag used for deciding whether to make a deep copy. Typically for internal uses</param>
		/// <param name="deepLoadType">Recursion Type - Includes or Excludes.</param>
		/// <param name="childTypes">'System.Type[]' Composed of Entities to include or exclude in the Load.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> of child types that are already been loaded.</param>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.HoatDongSuaChua entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is skipped without any error.
			if (entity == null)
				return;
			
			#region CanBoSource	
			// The filter string is "entity type|property name". The reference is loaded only while
			// it is still null, so a source already set on the entity is neither replaced nor
			// reloaded.
			if (CanDeepLoad(entity, "CanBo|MaCanBoSource", deepLoadType, innerList) 
				&& entity.MaCanBoSource == null)
				{	
					object[] pkItems = new object[1];
					pkItems[0] = entity.MaCanBo;
					// This first looks in the entity manager by a key built from the MaCanBo
					// value, so a tracked CanBo instance is shared. Only if none is found is the
					// record fetched within the same transaction.
					CanBo tmpEntity = EntityManager.LocateEntity<CanBo>(EntityLocator.ConstructKeyFromPkItems(typeof(CanBo), pkItems), DataRepository.Provider.EnableEntityTracking);
					if (tmpEntity != null)
						entity.MaCanBoSource = tmpEntity;
					else
						entity.MaCanBoSource = DataRepository.CanBoProvider.GetByMaCanBo(transactionManager, entity.MaCanBo);

					// Deep load child collections  - Call GetByMaCanBo methods				
					if (deep && entity.MaCanBoSource != null)
					{
						// SkipChildren is set only for the nested call on the referenced record
						// and cleared right after. Passing the same innerList lets the nested load
						// see what this session has already loaded.
						innerList.SkipChildren = true;
						DataRepository.CanBoProvider.DeepLoad(transactionManager, entity.MaCanBoSource, deep, deepLoadType, childTypes, innerList);
						innerList.SkipChildren = false;
					}					
				}
			#endregion 
			
			#region LoaiTinhTrangSource	
			// Same pattern as the CanBo block, keyed by MaLoaiTinhTrang.
			if (CanDeepLoad(entity, "LoaiTinhTrang|MaLoaiTinhTrangSource", deepLoadType, innerList) 
				&& entity.MaLoaiTinhTrangSource == null)
				{	
					object[] pkItems = new object[1];
					pkItems[0] = entity.MaLoaiTinhTrang;
					LoaiTinhTrang tmpEntity = EntityManager.LocateEntity<LoaiTinhTrang>(EntityLocator.ConstructKeyFromPkItems(typeof(LoaiTinhTrang), pkItems), DataRepository.Provider.EnableEntityTracking);
					if (tmpEntity != null)
						entity.MaLoaiTinhTrangSource = tmpEntity;
					else
						entity.MaLoaiTinhTrangSource = DataRepository.LoaiTinhTrangProvider.GetByMaLoaiTinhTrang(transactionManager, entity.MaLoaiTinhTrang);

					// Deep load child collections  - Call GetByMaLoaiTinhTrang methods				
					if (deep && entity.MaLoaiTinhTrangSource != null)
					{
						innerList.SkipChildren = true;
						DataRepository.LoaiTinhTrangProvider.DeepLoad(transactionManager, entity.MaLoaiTinhTrangSource, deep, deepLoadType, childTypes, innerList);
						innerList.SkipChildren = false;
					}					
				}
			#endregion 
			
			#region ThietBiSource	
			// Same pattern as the CanBo block, keyed by MaThietBi.
			if (CanDeepLoad(entity, "ThietBi|MaThietBiSource", deepLoadType, innerList) 
				&& entity.MaThietBiSource == null)
				{	
					object[] pkItems = new object[1];
					pkItems[0] = entity.MaThietBi;
					ThietBi tmpEntity = EntityManager.LocateEntity<ThietBi>(EntityLocator.ConstructKeyFromPkItems(typeof(ThietBi), pkItems), DataRepository.Provider.EnableEntityTracking);
					if (tmpEntity != null)
						entity.MaThietBiSource = tmpEntity;
					else
						entity.MaThietBiSource = DataRepository.ThietBiProvider.GetByMaThietBi(transactionManager, entity.MaThietBi);

					// Deep load child collections  - Call GetByMaThietBi methods				
					if (deep && entity.MaThietBiSource != null)
					{
						innerList.SkipChildren = true;
						DataRepository.ThietBiProvider.DeepLoad(transactionManager, entity.MaThietBiSource, deep, deepLoadType, childTypes, innerList);
						innerList.SkipChildren = false;
					}					
				}
			#endregion 
			
			// Child entities are collected here and loaded after the references above
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region ChiTietHoatDongSuaChua
			// Unlike the three references above, this is fetched whenever the filter allows, even
			// if the property is already set, and the result replaces it.
			if (CanDeepLoad(entity, "ChiTietHoatDongSuaChua|ChiTietHoatDongSuaChua", deepLoadType, innerList))
			{
				entity.ChiTietHoatDongSuaChua = DataRepository.ChiTietHoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(transactionManager, entity.MaHoatDongSuaChua);

				if (deep && entity.ChiTietHoatDongSuaChua != null)
				{
					// This deep load is queued rather than run now, so it starts only after every
					// reference above is in place. The dictionary key is fixed, so a second Add
					// under the same name would throw ArgumentException.
					deepHandles.Add("ChiTietHoatDongSuaChua",
						new KeyValuePair<Delegate, object>(new DeepLoadSingleHandle<ChiTietHoatDongSuaChua>(DataRepository.ChiTietHoatDongSuaChuaProvider.DeepLoad),
						new object[] { transactionManager, entity.ChiTietHoatDongSuaChua, deep, deepLoadType, childTypes, innerList }));
				}
			}
			#endregion 
			
			// Run the collected deep loads
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// DynamicInvoke unpacks the object array into the handle's parameters. Their count
				// and types must match DeepLoad exactly or the call throws at run time, and
				// exceptions from inside arrive wrapped in TargetInvocationException.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="QLTB.Entities.HoatDongSuaChua"/> object with criteria based of the child 
		/// property collection only N Level Deep based on <see cref="DeepSaveType"/>.<br></br>
		/// The child Type names are matched against the collection properties of the <see cref="QLTB.Entities.HoatDongSuaChua"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the current transaction.</param>
		/// <param name="entity"><see cref="QLTB.Entities.HoatDongSuaChua"/> instance.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> of child types that have already been saved.</param>
		/// <param name="childTypes">Types whose static HasDeepSave method we want to invoke.</param>
		/// <param name="deepSaveType">Deep Save Enum Type - Includes or Excludes.</param>
		/// <returns>Bool Value - true if successful false if failed.</returns>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.HoatDongSuaChua entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// This is the only path that returns false; every other path returns true.
			if (entity == null)
				return false;
			
			#region CanBoSource
			if (CanDeepSave(entity, "CanBo|MaCanBoSource", deepSaveType, innerList) 
				&& entity.MaCanBoSource != null)
			{
					// Referenced records are saved before this one. The referenced key is then
					// copied back into the foreign-key field, so this row points at the key as it
					// stands after that save.
					DataRepository.CanBoProvider.Save(transactionManager, entity.MaCanBoSource);
					entity.MaCanBo = entity.MaCanBoSource.MaCanBo;
			}
			#endregion 
			
			#region LoaiTinhTrangSource
			// Same order as the CanBo block: save the referenced record, then copy its
			// MaLoaiTinhTrang back.
			if (CanDeepSave(entity, "LoaiTinhTrang|MaLoaiTinhTrangSource", deepSaveType, innerList) 
				&& entity.MaLoaiTinhTrangSource != null)
			{
					DataRepository.LoaiTinhTrangProvider.Save(transactionManager, entity.MaLoaiTinhTrangSource);
					entity.MaLoaiTinhTrang = entity.MaLoaiTinhTrangSource.MaLoaiTinhTrang;
			}
			#endregion 
			
			#region ThietBiSource
			// Same order as the CanBo block: save the referenced record, then copy its MaThietBi
			// back.
			if (CanDeepSave(entity, "ThietBi|MaThietBiSource", deepSaveType, innerList) 
				&& entity.MaThietBiSource != null)
			{
					DataRepository.ThietBiProvider.Save(transactionManager, entity.MaThietBiSource);
					entity.MaThietBi = entity.MaThietBiSource.MaThietBi;
			}
			#endregion 
			
			// A live record is saved before its detail record so the detail can take its
			// MaHoatDongSuaChua. For a deleted record the save waits until after the detail
			// record.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);
			
			// Child entities are collected here and saved after the parent
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region ChiTietHoatDongSuaChua
			if (CanDeepSave(entity.ChiTietHoatDongSuaChua, "ChiTietHoatDongSuaChua|ChiTietHoatDongSuaChua", deepSaveType, innerList))
			{
				if (entity.ChiTietHoatDongSuaChua != null)
				{
					// Stamps the parent key on the detail record, e.g. parent 42 gives detail
					// MaHoatDongSuaChua 42, so it points at the row saved above.
					entity.ChiTietHoatDongSuaChua.MaHoatDongSuaChua = entity.MaHoatDongSuaChua;
					deepHandles.Add("ChiTietHoatDongSuaChua",
						new KeyValuePair<Delegate, object>(new DeepSaveSingleHandle<ChiTietHoatDongSuaChua>(DataRepository.ChiTietHoatDongSuaChuaProvider.DeepSave),
						new object[] { transactionManager, entity.ChiTietHoatDongSuaChua, deepSaveType, childTypes, innerList }));
				}
			}  
			#endregion 
			
			// Run the collected deep saves
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// The bool each child DeepSave returns is discarded, so failures surface only as
				// exceptions, which DynamicInvoke wraps in TargetInvocationException.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
	
			// Deleting last means the detail record is handled before the row it references is
			// removed.
			if (entity.IsDeleted)
				Save(transactionManager, entity);

			deepHandles = null;
			return true;
		}
		#endregion
		
	}
	
	#region HoatDongSuaChuaProviderBase
	///<summary>
	/// This class is the base class for any <see cref="HoatDongSuaChuaProviderBase"/> implementation. It exposes predefined Query methods in addition to the standard CRUD interface.
	///</summary>
	/// <remarks>
	/// The functionalities provided in this class are implemented by the concrete provider <see cref="HoatDongSuaChuaProvider"/> class via inheritance. 
	/// Override methods defined here in provider's concrete type to modify the behavior. 
	///</remarks>
	public abstract class HoatDongSuaChuaProviderBase : HoatDongSuaChuaProviderBaseCore
	{
	}
	#endregion
	
} // end namespace
