#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using QLTB.Entities;
using QLTB.Services;
using QLTB.Data;
#endregion


namespace QLTB.Web.Data
{
	/// <summary>
	/// Supports the ThoiKhoaBieuDataSource control and provides an interface for data-bound controls
	/// to perform data operations with a business object.
	/// </summary> 
	public class ThoiKhoaBieuDataSourceView : ProviderDataSourceView<ThoiKhoaBieu, ThoiKhoaBieuKey>
	{
		
	#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the ThoiKhoaBieuDataSourceView class.
		/// </summary>
		public ThoiKhoaBieuDataSourceView(ThoiKhoaBieuDataSource owner, string viewName) : base(owner, viewName)
		{
		}			

	#endregion Constructors

		#region Properties
		/// <summary>
		/// The ThoiKhoaBieuDataSource.
		/// </summary>
		internal ThoiKhoaBieuDataSource ThoiKhoaBieuOwner
		{
			// Returns null when the owner is not a ThoiKhoaBieuDataSource; SelectMethod below
			// would then throw a NullReferenceException.
			get {return Owner as ThoiKhoaBieuDataSource;}
		}
		
		/// <summary>
		/// Specifies how records are retrieved from the database for the current selection when the 
		/// DataSourceControl invokes the Select method.
		/// </summary>
		internal ThoiKhoaBieuSelectMethod SelectMethod
		{
			get { return ThoiKhoaBieuOwner.SelectMethod; }
			set { ThoiKhoaBieuOwner.SelectMethod = value; }
		}
		
		/// <summary>
		/// Gets the associated data access class for this view.
		/// </summary>
		internal ThoiKhoaBieuService ThoiKhoaBieuProvider
		{
			// Null if the provider is not a ThoiKhoaBieuService, and every select case would then
			// fail.
			get {return Provider as ThoiKhoaBieuService;}
		}
		#endregion
	
		#region ProviderDataSourceView Overrides

		/// <summary>
		/// Returns a strongly-typed list containing the selected object.
		/// </summary>
		/// <param name="count">Returns the number of selected objects.</param>
		/// <returns>
		/// Returns a strongly-typed <see cref="IList"/> collection containing the selected object.
		/// </returns>
		protected override IList<ThoiKhoaBieu> GetSelectData(out int count)
		{
			// Case-insensitive, so parameters named "matkb" or "MaTkb" both reach the lookups
			// below.
			Hashtable values = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			Hashtable customOutput = CollectionsUtil.CreateCaseInsensitiveHashtable();
			IList<ThoiKhoaBieu> results = null;
			// Stays 0 for a SelectMethod value with no case here, leaving results null.
			count = 0;
			
			// retrieve data based on current select method 
			switch ( SelectMethod )
			{
				case ThoiKhoaBieuSelectMethod.Get:
					ThoiKhoaBieuKey entityKey  = new ThoiKhoaBieuKey();
					entityKey.Load(values);
					ThoiKhoaBieu entity = ThoiKhoaBieuProvider.Get(entityKey);
					// Single-record lookups still return a list, empty when nothing matches, so
					// bound controls always get a collection.
					results = new TList<ThoiKhoaBieu>();
					if (entity != null)
					{
						results.Add(entity);
					}
					count = results.Count;
					break;
				case ThoiKhoaBieuSelectMethod.GetAll:
					// GetAll and Find page by StartIndex, while GetPaged pages by PageIndex.
					results = ThoiKhoaBieuProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case ThoiKhoaBieuSelectMethod.GetPaged:
					results = ThoiKhoaBieuProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case ThoiKhoaBieuSelectMethod.Find:
					// Typed filter parameters take precedence; WhereClause is used only when there
					// are none, and OrderBy is applied only in the first branch.
					if ( FilterParameters != null )
						results = ThoiKhoaBieuProvider.Find(FilterParameters, OrderBy, StartIndex, PageSize, out count);
					else
						results = ThoiKhoaBieuProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case ThoiKhoaBieuSelectMethod.GetByMaTkb:
					System.Int32 _MaTkb;
					// A missing MaTkb falls back to 0 instead of failing, so the lookup simply
					// runs with key 0.
					_MaTkb = values["MaTkb"] != null ? (System.Int32) EntityUtil.ChangeType(values["MaTkb"], typeof(System.Int32)) : (int)0;
					ThoiKhoaBieu _GetByMaTkb = ThoiKhoaBieuProvider.GetByMaTkb(_MaTkb);
					results = new TList<ThoiKhoaBieu>();
					if (_GetByMaTkb != null)
					{
						results.Add(_GetByMaTkb);
					}
					count = results.Count;
					break;
				case ThoiKhoaBieuSelectMethod.GetByMaLopHp:
					System.String _MaLopHp;
					// A missing MaLopHp becomes an empty string and is passed on as-is.
					_MaLopHp = values["MaLopHp"] != null ? (System.String) EntityUtil.ChangeType(values["MaLopHp"], typeof(System.String)) : string.Empty;
					results = ThoiKhoaBieuProvider.GetByMaLopHp(_MaLopHp, StartIndex, PageSize, out count);
					break;
				case ThoiKhoaBieuSelectMethod.GetByMaPhong:
					System.Int32 _MaPhong;
					// A missing MaPhong falls back to 0, like MaTkb.
					_MaPhong = values["MaPhong"] != null ? (System.Int32) EntityUtil.ChangeType(values["MaPhong"], typeof(System.Int32)) : (int)0;
					results = ThoiKhoaBieuProvider.GetByMaPhong(_MaPhong, StartIndex, PageSize, out count);
					break;
			}
			
			// apply custom method count parameter name
			if ( results != null && count < 1 )
			{
				// A provider that reports no total, or a zero total, gets the count of rows
				// actually returned, for example 7 rows on a page gives a count of 7.
				count = results.Count;
				
				// apply custom method count
				if ( !String.IsNullOrEmpty(CustomMethodRecordCountParamName) )
				{
					// customOutput is created empty above and never filled, so this lookup reads
					// whatever the empty table returns for the key.
					object countValue = EntityUtil.ChangeType(customOutput[CustomMethodRecordCountParamName], typeof(int));
					if (countValue != null)
					{
						count = (int) countValue;
					}
				}
			}

			return results;
		}


		/// <summary>
		/// Sets the entity key for select methods that look up a single record.
		/// </summary>
		/// <param name="values">The select parameter values.</param>
		protected override void GetSelectParameters(IDictionary values)
		{
			// retrieve values for parameters with no associated control
			if ( SelectMethod == ThoiKhoaBieuSelectMethod.Get || SelectMethod == ThoiKhoaBieuSelectMethod.GetByMaTkb)
			{
				// Only the two single-record methods set EntityId, since they are the only ones
				// tied to one key.
				this.EntityId = GetEntityKey(values);
			}
		}

		internal override void DeepLoad()
		{	
			// IsDeepLoaded guards against loading the same entity's children twice in one request.
			if ( !this.IsDeepLoaded )
			{
				ThoiKhoaBieu entity = GetCurrentEntity();
				if (entity != null)
				{
					TransactionManager transactionManager = base.GetTransactionManager();
					// GetCurrentEntity is called a second time here instead of reusing entity.
					ThoiKhoaBieuProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
					IsDeepLoaded = true;
				}
			}
		}

		internal override void DeepLoad(TList<ThoiKhoaBieu> entityList, ProviderDataSourceDeepLoadList properties)
		{
			TransactionManager transactionManager = base.GetTransactionManager();
			// Which child types are loaded, and whether recursively, comes entirely from the
			// properties list.
			ThoiKhoaBieuProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}

		#endregion ProviderDataSourceView Overrides
	}
}
