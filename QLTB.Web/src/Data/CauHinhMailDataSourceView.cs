#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Reflection;

using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;
using QLTB.Services;

#endregion

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents a DataSourceView object that interacts with the CauHinhMailProvider object.
	/// </summary>
	public class CauHinhMailDataSourceView : ProviderDataSourceView<CauHinhMail, CauHinhMailKey>
	{
		#region Declarations

		#endregion
		
	    #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CauHinhMailDataSourceView"/> class.
		/// </summary>
		/// <param name="owner">An <see cref="CauHinhMailDataSourceView"/> instance that represents the owner of this view.</param>
        /// <param name="viewName">The name of the view.</param>
		public CauHinhMailDataSourceView(CauHinhMailDataSource owner, string viewName)
            : base(owner, viewName)
		{
		}
		#endregion

	    #region Properties

		/// <summary>
		/// Gets an instance of the parent <see cref="CauHinhMailDataSource"/> class.
		/// </summary>
        internal CauHinhMailDataSource CauHinhMailOwner
        {
            // Yields null if the owner is not a CauHinhMailDataSource, and SelectMethod would then
            // throw.
            get { return Owner as CauHinhMailDataSource; }
        }

		/// <summary>
		/// Indicates the select method to use.
		/// </summary>
		internal CauHinhMailSelectMethod SelectMethod
		{
			get { return CauHinhMailOwner.SelectMethod; }
			set { CauHinhMailOwner.SelectMethod = value; }
		}

	    /// <summary>
		/// Indicates the service that provides the methods (Select, Update, Insert, Delete) the view will execute.
		/// </summary>
		internal CauHinhMailService CauHinhMailProvider
		{
			get { return Provider as CauHinhMailService; }
		}

		#endregion
		
		#region Public Methods

		#region SelectMethod
			
		/// <summary>
		/// Gets a collection of <see cref="CauHinhMail"/> objects using the current SelectMethod and query parameter properties.
		/// </summary>
		/// <param name="count">The number of rows in the DataSource.</param> 
		/// <returns>A collection of <see cref="CauHinhMail"/> objects.</returns>
		protected override IList<CauHinhMail> GetSelectData(out int count)
		{
			// Case-insensitive, so a parameter named "id" or "ID" still matches the "Id" and
			// "TenMail" lookups below.
			Hashtable keys = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			Hashtable customOutputParams = CollectionsUtil.CreateCaseInsensitiveHashtable();
			IList<CauHinhMail> entityList = null;
			// Starts at zero, so a select method with no case here returns a null list with count
			// 0.
			count = 0;

			switch (SelectMethod)
			{
				case CauHinhMailSelectMethod.Get:
					CauHinhMailKey entityKey  = new CauHinhMailKey();
					// Key fields come from the same parameter values, so a missing key entity
					// gives an empty list with count 0 rather than null.
					entityKey.Load(keys);
					CauHinhMail entity = CauHinhMailProvider.Get(entityKey);
					entityList = new TList<CauHinhMail>();
					if (entity != null)
					{
						entityList.Add(entity);
					}
					count = entityList.Count;
				break;

				case CauHinhMailSelectMethod.GetAll:
                    // GetAll and Find take the row offset StartIndex, while GetPaged takes the
                    // page number PageIndex.
                    entityList = CauHinhMailProvider.GetAll(StartIndex, PageSize, out count);
					break;

                case CauHinhMailSelectMethod.GetPaged:
					entityList = CauHinhMailProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;

                case CauHinhMailSelectMethod.Find:
                    // Structured filter parameters win when set; only without them is the raw
                    // WhereClause string used.
                    if (FilterParameters != null)
                        entityList = CauHinhMailProvider.Find(FilterParameters, OrderBy, StartIndex, PageSize, out count);
                    else
					entityList = CauHinhMailProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case CauHinhMailSelectMethod.GetById:
				    System.Int32 Id;
					// A missing Id parameter falls back to 0, and that value is still passed to
					// GetById.
					Id = (keys["Id"] != null) ? ( (System.Int32) EntityUtil.ChangeType(keys["Id"], typeof(System.Int32)) ) : (int) 0;
					entity = CauHinhMailProvider.GetById(Id);
					entityList = new TList<CauHinhMail>();
					if (entity != null)
					{
						entityList.Add(entity);
					}
					count = entityList.Count;
					break;
				case CauHinhMailSelectMethod.GetByTenMail:
				    System.String TenMail;
					// A missing TenMail parameter falls back to an empty string, which is still
					// looked up.
					TenMail = (keys["TenMail"] != null) ? ( (System.String) EntityUtil.ChangeType(keys["TenMail"], typeof(System.String)) ) : string.Empty;
					entity = CauHinhMailProvider.GetByTenMail(TenMail);
					entityList = new TList<CauHinhMail>();
					if (entity != null)
					{
						entityList.Add(entity);
					}
					count = entityList.Count;
					break;
				default:
					break;
			}
			

			// When a provider reports fewer than 1 row but returned a list, the list size is used,
			// e.g. 3 rows with count 0 gives count 3.
			if (entityList != null && count < 1)
			{
				count = entityList.Count;
                // A named record-count output parameter, when convertible, overrides that list
                // size.
                if (!String.IsNullOrEmpty(CustomMethodRecordCountParamName))
                {
				    object o = EntityUtil.ChangeType(customOutputParams[CustomMethodRecordCountParamName], typeof(System.Int32));
				    if (o != null)
				    {
					    count = (System.Int32) o;
				    }
                }
			}
			
			return entityList;		
		}

		/// <summary>
		/// Assigns the current primary key values for the selected entity to an instance of the <see cref="CauHinhMailKey"/> entity key.
		/// </summary>
		/// <param name="values">A name/value collection of values that make up the primary key for an entity.</param> 
		protected override void GetSelectParameters(IDictionary values)
		{
			// Only key-based lookups record EntityId; other select methods leave it unchanged.
			switch (SelectMethod)
			{
				case CauHinhMailSelectMethod.Get:
				case CauHinhMailSelectMethod.GetById:
					EntityId = GetEntityKey(values) as CauHinhMailKey;
					break;

			}
		
		}
		#endregion

	
		#endregion
		
		#region Private Methods

		#region DeepLoad

		/// <summary>
		/// Deep Loads the current entity in property <see cref="ProviderDataSourceView{TEntity,TEntityKey}.GetCurrentEntity"/>.
		/// </summary>
		internal override	void DeepLoad()
		{
			// The flag prevents repeated deep loads; it is set only when an entity exists, so a
			// null entity is tried again on the next call.
			if (!IsDeepLoaded)
			{
				CauHinhMail entity = GetCurrentEntity();
				
				if (entity != null)
				{
					GetTransactionManager();
					
					CauHinhMailProvider.DeepLoad(GetCurrentEntity(), this.EnableRecursiveDeepLoad);
					IsDeepLoaded	 = true;
				}
			}
		}

		/// <summary>
		/// Deep loads the specified <c>TList&lt;CauHinhMail&gt;</c> object.
		/// </summary>
		/// <param name="entityList">The collection of <c>CauHinhMail</c> object to deep load.</param>
		/// <param name="properties">Property collection.</param>
		internal override void DeepLoad(TList<CauHinhMail> entityList, ProviderDataSourceDeepLoadList properties)
		{
			GetTransactionManager();
			CauHinhMailProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}
		#endregion
		#endregion
	}
	
}
