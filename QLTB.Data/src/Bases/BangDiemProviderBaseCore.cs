#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Text;

using QLTB.Data;
using QLTB.Data.Bases;
using Entities = QLTB.Entities;
using QLTB.Entities;
#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the provider base class that provides data access methods for the <see cref="QLTB.Entities.BangDiem"/> class.
	///</summary>
	public abstract class BangDiemProviderBaseCore : EntityProviderBase<QLTB.Entities.BangDiem, QLTB.Entities.BangDiemKey>
	{		
		#region Query Methods
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A QLTB.Data.TransactionManager object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, QLTB.Entities.BangDiemKey key)
		{
			// The composite key object is reduced to its Id, so both overloads reach the same
			// abstract delete.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///		This method is generated base on the paramter in the stored procedure named Delete. 
		/// </remarks>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _id)
		{
			// Passing a null transaction manager means the call does not run inside a
			// caller-supplied transaction.
			return Delete(null, _id);
		}

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///		This method is generated base on the paramter in the stored procedure named Delete.  
		/// </remarks>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _id);

		#endregion "Delete Methods"

		#region Get By Foreign Key Functions

		/// <summary>
		///	Gets rows from the datasource based on the ByMaLopHp index.
		/// </summary>
		/// <param name="_maLopHp"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaLopHp(string _maLopHp)
		{
			int count = -1;
			// A start of 0 and a length of int.MaxValue request every matching row. The total
			// count is discarded.
			return GetByMaLopHp(_maLopHp, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the ByMaLopHp index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_maLopHp"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaLopHp(TransactionManager transactionManager, string _maLopHp)
		{
			int count = -1;
			// This is the same full read as above, but inside the given transaction.
			return GetByMaLopHp(transactionManager, _maLopHp, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the ByMaLopHp index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_maLopHp"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaLopHp(TransactionManager transactionManager, string _maLopHp, int start, int pageLength)
		{
			int count = -1;
			return GetByMaLopHp(transactionManager, _maLopHp, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the ByMaLopHp index.
		/// </summary>
		/// <param name="_maLopHp"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaLopHp(string _maLopHp, int start, int pageLength)
		{
			int count = -1;
			// The count is discarded and no transaction manager is passed.
			return GetByMaLopHp(null, _maLopHp, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the ByMaLopHp index.
		/// </summary>
		/// <param name="_maLopHp"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaLopHp(string _maLopHp, int start, int pageLength, out int count)
		{
			return GetByMaLopHp(null, _maLopHp, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the ByMaLopHp index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_maLopHp"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public abstract QLTB.Entities.TList<BangDiem> GetByMaLopHp(TransactionManager transactionManager, string _maLopHp, int start, int pageLength, out int count);

		/// <summary>
		///	Gets rows from the datasource based on the ByMaSinhVien index.
		/// </summary>
		/// <param name="_maSinhVien"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaSinhVien(string _maSinhVien)
		{
			int count = -1;
			// A start of 0 and a length of int.MaxValue return every grade row for the student.
			return GetByMaSinhVien(_maSinhVien, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the ByMaSinhVien index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_maSinhVien"></param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaSinhVien(TransactionManager transactionManager, string _maSinhVien)
		{
			int count = -1;
			return GetByMaSinhVien(transactionManager, _maSinhVien, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the ByMaSinhVien index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_maSinhVien"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaSinhVien(TransactionManager transactionManager, string _maSinhVien, int start, int pageLength)
		{
			int count = -1;
			return GetByMaSinhVien(transactionManager, _maSinhVien, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the ByMaSinhVien index.
		/// </summary>
		/// <param name="_maSinhVien"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaSinhVien(string _maSinhVien, int start, int pageLength)
		{
			int count = -1;
			return GetByMaSinhVien(null, _maSinhVien, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the ByMaSinhVien index.
		/// </summary>
		/// <param name="_maSinhVien"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public QLTB.Entities.TList<BangDiem> GetByMaSinhVien(string _maSinhVien, int start, int pageLength, out int count)
		{
			return GetByMaSinhVien(null, _maSinhVien, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the ByMaSinhVien index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_maSinhVien"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of QLTB.Entities.BangDiem objects.</returns>
		public abstract QLTB.Entities.TList<BangDiem> GetByMaSinhVien(TransactionManager transactionManager, string _maSinhVien, int start, int pageLength, out int count);

		///<summary>
		/// Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <remarks>Deleting a row in the DataSource will make the internal <see cref="QLTB.Entities.IEntityKey{BangDiemKey}.EntityTrackingKey"/> outdated. 
		/// This will cause an exception when calling <see cref='QLTB.Data.Bases.EntityProviderBaseCore.Save'/>.</remarks>
		/// <param name="transactionManager">A QLTB.Data.TransactionManager object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		public override QLTB.Entities.BangDiem Get(TransactionManager transactionManager, QLTB.Entities.BangDiemKey key, int start, int pageLength)
		{
			// The start and pageLength values are passed through unchanged to the lookup by
			// primary key.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_BangDiem index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.BangDiem"/>.</returns>
		public QLTB.Entities.BangDiem GetById(int _id)
		{
			int count = -1;
			// A lookup by primary key still goes through the paged overload, with the whole range
			// requested.
			return GetById(null, _id, 0, int.MaxValue, out count);
						
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_BangDiem index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.BangDiem"/>.</returns>
		public QLTB.Entities.BangDiem GetById(int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
						
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_BangDiem index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.BangDiem"/>.</returns>
		public QLTB.Entities.BangDiem GetById(TransactionManager transactionManager, int _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_BangDiem index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.BangDiem"/>.</returns>
		public QLTB.Entities.BangDiem GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_BangDiem index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.BangDiem"/>.</returns>
		public QLTB.Entities.BangDiem GetById(int _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_BangDiem index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="QLTB.Entities.BangDiem"/>.</returns>
		public abstract QLTB.Entities.BangDiem GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);
		
		#endregion Get By Foreign Key Functions
		
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;BangDiem&gt; From a DataReader
		/// </summary>
		/// <param name="reader">An open <see cref="System.Data.IDataReader"/>.</param>
		/// <param name="rows">TList&lt;BangDiem&gt; to fill.</param>
		/// <param name="start">row number at which to start reading</param>
		/// <param name="pageLength">number of rows to read</param>
		/// <returns>A <see cref="TList&lt;BangDiem&gt;"/></returns>	
		public static TList<BangDiem> Fill(IDataReader reader, TList<BangDiem> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;			
            LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are read after the skipped ones. Fewer are added when the
			// reader ends early, and a pageLength of zero adds none.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				string key = null;
				
				QLTB.Entities.BangDiem c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the Id column joined by a pipe, so Id
					// 42 gives "BangDiem|42". Column 0 must be the Int32 primary key, or the cast
					// throws.
					key = new System.Text.StringBuilder("BangDiem")
					.Append("|").Append((System.Int32)reader[0])
					.ToString();
					// Under entity tracking this can hand back an instance already loaded
					// elsewhere with the same key, rather than a fresh object.
					c = EntityManager.LocateOrCreate<BangDiem>(
					key.ToString(), // EntityTrackingKey
					"BangDiem",  //Creational Type
					entityCreationFactoryType,
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new QLTB.Entities.BangDiem();
				}
				// Decides whether the reader's values overwrite the entity. A new instance, or any
				// instance when tracking is off, is always filled. A tracked instance is refilled
				// only if it is unchanged under PreserveChanges, or changed under DiscardChanges.
				// Otherwise the cached object is returned as it stands and its pending edits
				// survive.
				if (!enableEntityTracking ||
				c.EntityState == EntityState.Added ||
				(enableEntityTracking &&
					(
						(c.EntityState == EntityState.Unchanged && currentLoadPolicy == LoadPolicy.PreserveChanges) ||
						(c.EntityState != EntityState.Unchanged && currentLoadPolicy == LoadPolicy.DiscardChanges)
					)
				)
				)
				{					
					// Events stay suppressed while the fields are assigned, so loading does not
					// raise change notifications for every column.
					c.SuppressEntityEvents = true;
					// Columns are read by position, so the select must return Id, MaLopHP,
					// MaSinhVien, Diem1 to Diem5, DiemTKHP, DiemChu and NgayCapNhat in that order.
					c.Id = (System.Int32)reader[0];
					c.MaLopHp = (System.String)reader[1];
					c.MaSinhVien = (System.String)reader[2];
					// Only the grade columns 3 to 9 allow database nulls and map them to null
					// strings. Columns 1, 2 and 10 are cast directly, so a null there throws
					// InvalidCastException.
					c.Diem1 = (reader.IsDBNull(3))?null:(System.String)reader[3];
					c.Diem2 = (reader.IsDBNull(4))?null:(System.String)reader[4];
					c.Diem3 = (reader.IsDBNull(5))?null:(System.String)reader[5];
					c.Diem4 = (reader.IsDBNull(6))?null:(System.String)reader[6];
					c.Diem5 = (reader.IsDBNull(7))?null:(System.String)reader[7];
					c.DiemTkhp = (reader.IsDBNull(8))?null:(System.String)reader[8];
					c.DiemChu = (reader.IsDBNull(9))?null:(System.String)reader[9];
					c.NgayCapNhat = (System.DateTime)reader[10];
					// The key is null when the entity factory is not used.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline.
					// Without it, a loaded entity would look modified and be written back on the
					// next save.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not it was refilled, so a page can hold cached
				// objects whose values differ from the current row.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.BangDiem"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">An open <see cref="System.Data.IDataReader"/>.</param>
		/// <param name="entity">A <see cref="QLTB.Entities.BangDiem"/> object.</param>
		public static void RefreshEntity(IDataReader reader, QLTB.Entities.BangDiem entity)
		{
			// Only the first row of the reader is used. If there is no row, the entity is left
			// exactly as it was and AcceptChanges is not called.
			if (!reader.Read())
				return;
			
			// This uses the same column positions as Fill. It overwrites the entity
			// unconditionally, whatever its tracking state.
			entity.Id = (System.Int32)reader[0];
			entity.MaLopHp = (System.String)reader[1];
			entity.MaSinhVien = (System.String)reader[2];
			entity.Diem1 = (reader.IsDBNull(3))?null:(System.String)reader[3];
			entity.Diem2 = (reader.IsDBNull(4))?null:(System.String)reader[4];
			entity.Diem3 = (reader.IsDBNull(5))?null:(System.String)reader[5];
			entity.Diem4 = (reader.IsDBNull(6))?null:(System.String)reader[6];
			entity.Diem5 = (reader.IsDBNull(7))?null:(System.String)reader[7];
			entity.DiemTkhp = (reader.IsDBNull(8))?null:(System.String)reader[8];
			entity.DiemChu = (reader.IsDBNull(9))?null:(System.String)reader[9];
			entity.NgayCapNhat = (System.DateTime)reader[10];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="QLTB.Entities.BangDiem"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to read from.</param>
		/// <param name="entity">A <see cref="QLTB.Entities.BangDiem"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, QLTB.Entities.BangDiem entity)
		{
			// This reads only the first row of the first table, and throws if the DataSet has no
			// table or no row. Columns are looked up by name here, not by position.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)dataRow["Id"];
			entity.MaLopHp = (System.String)dataRow["MaLopHP"];
			entity.MaSinhVien = (System.String)dataRow["MaSinhVien"];
			entity.Diem1 = Convert.IsDBNull(dataRow["Diem1"]) ? null : (System.String)dataRow["Diem1"];
			entity.Diem2 = Convert.IsDBNull(dataRow["Diem2"]) ? null : (System.String)dataRow["Diem2"];
			entity.Diem3 = Convert.IsDBNull(dataRow["Diem3"]) ? null : (System.String)dataRow["Diem3"];
			entity.Diem4 = Convert.IsDBNull(dataRow["Diem4"]) ? null : (System.String)dataRow["Diem4"];
			entity.Diem5 = Convert.IsDBNull(dataRow["Diem5"]) ? null : (System.String)dataRow["Diem5"];
			// The column names are matched by the DataRow indexer. If a column name is absent from
			// the table, the indexer throws.
			entity.DiemTkhp = Convert.IsDBNull(dataRow["DiemTKHP"]) ? null : (System.String)dataRow["DiemTKHP"];
			entity.DiemChu = Convert.IsDBNull(dataRow["DiemChu"]) ? null : (System.String)dataRow["DiemChu"];
			entity.NgayCapNhat = (System.DateTime)dataRow["NgayCapNhat"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child propery collections in this instance or in the instances of 
		/// this property collection's children.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="entity">QLTB.Entities.BangDiem object.</param>
		/// <param name="deep">Boolean. true = walk the deep graph. false = walk only the first level.</param>
		/// <param name="deepLoadType">Type of deep load operation to perform.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Types of child properties to deep save.  
		/// If null, all child properties will be deep saved.  
		/// If empty Array, no child properties will be deep saved.
		/// </param>
		/// <param name="innerList">
		/// A <see cref="System.Collections.Hashtable"/> that lists child properties that should <see langword="not"/> be deep saved.
		/// </param>
		public override void DeepLoad(TransactionManager transactionManager, QLTB.Entities.BangDiem entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored without error.
			if (entity == null)
			{
				return;
			}

			#region LopHocPhan
			// Only an unset MaLopHpSource is loaded, so a parent already assigned on the entity is
			// never replaced or reread.
			if (CanDeepLoad(entity, "LopHocPhan|MaLopHpSource", deepLoadType, innerList) 
				&& entity.MaLopHpSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaLopHp;
				// The entity cache is checked first, and the database is queried only when no
				// tracked LopHocPhan with this MaLopHp exists.
				QLTB.Entities.LopHocPhan tmpEntity = EntityManager.LocateEntity<QLTB.Entities.LopHocPhan>(EntityLocator.ConstructKeyFromPkItems(typeof(QLTB.Entities.LopHocPhan), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaLopHpSource = tmpEntity;
				else
					entity.MaLopHpSource = DataRepository.LopHocPhanProvider.GetByMaLopHp(transactionManager, entity.MaLopHp);
				
				// The parent's own graph is loaded only when deep is true and a parent was
				// actually found. A missing row leaves the source null.
				if (deep && entity.MaLopHpSource != null)
				{
					// SkipChildren is set only around the nested parent load and cleared
					// afterwards. The same DeepSession then continues for the SinhVien branch.
					innerList.SkipChildren = true;
					DataRepository.LopHocPhanProvider.DeepLoad(transactionManager, entity.MaLopHpSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}			
			#endregion 
			
			#region SinhVien
			if (CanDeepLoad(entity, "SinhVien|MaSinhVienSource", deepLoadType, innerList) 
				&& entity.MaSinhVienSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MaSinhVien;
				// The entity cache is checked first, as for the section, before querying SinhVien
				// by MaSinhVien.
				QLTB.Entities.SinhVien tmpEntity = EntityManager.LocateEntity<QLTB.Entities.SinhVien>(EntityLocator.ConstructKeyFromPkItems(typeof(QLTB.Entities.SinhVien), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.MaSinhVienSource = tmpEntity;
				else
					entity.MaSinhVienSource = DataRepository.SinhVienProvider.GetByMaSinhVien(transactionManager, entity.MaSinhVien);
				
				if (deep && entity.MaSinhVienSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.SinhVienProvider.DeepLoad(transactionManager, entity.MaSinhVienSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}			
			#endregion 
			
			//Fire all DeepLoad Items
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[]) pair.Value);
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the QLTB.Entities.BangDiem object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child propery collections in this instance or in the instances of 
		/// this property collection's children.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="QLTB.Data.TransactionManager"/> object.</param>
		/// <param name="entity">QLTB.Entities.BangDiem object.</param>
		/// <param name="deepSaveType">Type of deep load operation to perform.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Types of child properties to deep save.  
		/// If null, all child properties will be deep saved.  
		/// If empty Array, no child properties will be deep saved.
		/// </param>
		/// <param name="innerList">
		/// A <see cref="System.Collections.Hashtable"/> that lists child properties that should <see langword="not"/> be deep saved.
		/// </param>
		public override bool DeepSave(TransactionManager transactionManager, QLTB.Entities.BangDiem entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing.
			if (entity == null)
			{
				return false;
			}
			
			#region LopHocPhan
			if (CanDeepSave(entity, "LopHocPhan|MaLopHpSource", deepSaveType, innerList) 
				&& entity.MaLopHpSource != null)
			{
				// Parents are saved before the root, and the root's foreign key is then copied
				// from the saved parent. This way the root row refers to the parent's stored key.
				DataRepository.LopHocPhanProvider.Save(transactionManager, entity.MaLopHpSource);
				entity.MaLopHp = entity.MaLopHpSource.MaLopHp;
			}
			#endregion
			
			#region SinhVien
			if (CanDeepSave(entity, "SinhVien|MaSinhVienSource", deepSaveType, innerList) 
				&& entity.MaSinhVienSource != null)
			{
				// The student is handled the same way as the section: save it, then copy
				// MaSinhVien back onto the root.
				DataRepository.SinhVienProvider.Save(transactionManager, entity.MaSinhVienSource);
				entity.MaSinhVien = entity.MaSinhVienSource.MaSinhVien;
			}
			#endregion
						
			// Save Root Entity through Provider, if not already saved in delete mode
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			//Fire all DeepSave Items
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[]) pair.Value);
			}
			
			// Save Root Entity through Provider, if its deleted.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			deepHandles = null;
			// The result is true whenever the entity was not null. The outcomes of the individual
			// Save calls do not affect it.
			return true;
		}
		#endregion
	} // end class
} // end namespace
