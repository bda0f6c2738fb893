using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents the ASP.NET object data model that allows 
	/// data components to create and delete  
	/// using the <see cref="QLTB.Entities.KieuSapXep"/> object.
	/// </summary>
	[Designer(typeof(KieuSapXepDataSourceDesigner))]
	public class KieuSapXepDataSource : ProviderDataSource<KieuSapXep, KieuSapXepKey>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXepDataSource"/> class.
		/// </summary>
		public KieuSapXepDataSource() : base(new KieuSapXepService())
		{
		}

		#endregion Constructors
		
		#region Properties

		/// <summary>
		/// Returns the strongly typed DataSource View available to the control.
		/// </summary>
		protected KieuSapXepDataSourceView KieuSapXepView
		{
			// Returns null rather than throwing if View is not a KieuSapXepDataSourceView.
			// GetNewDataSourceView below always creates that type.
			get { return View as KieuSapXepDataSourceView; }
		}

		/// <summary>
		/// Gets or sets the method or technique used to get and work with  
		/// using the <see cref="QLTB.Entities.KieuSapXep"/> object.
		/// </summary>
		public KieuSapXepSelectMethod SelectMethod
		{
			get
			{
				 // GetAll applies whenever ViewState holds no entry, such as on a control whose
				 // markup never set SelectMethod.
				 KieuSapXepSelectMethod selectMethod = KieuSapXepSelectMethod.GetAll;
				 object o = ViewState["SelectMethod"];
				 if ( o != null )
				 {
					 selectMethod = (KieuSapXepSelectMethod) o;
				 }
				 return selectMethod; 
			}
			// Kept in ViewState so the chosen method survives postbacks.
			set { ViewState["SelectMethod"] = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Creates a new instance of the <see cref="KieuSapXepDataSourceView"/> class for the named view.
		/// </summary>
		/// <param name="viewName">
		/// The name of the view to create.
		/// </param>
		/// <returns>
		/// An instance of the <see cref="KieuSapXepDataSourceView"/> class.
		/// </returns>
		protected override BaseDataSourceView<KieuSapXep, KieuSapXepKey> GetNewDataSourceView()
		{
			return new KieuSapXepDataSourceView(this, DefaultViewName);
		}
		
		/// <summary>
		/// Gets a unique key use to identify the current query.
		/// </summary>
		/// <param name="startIndex">The index of the first row to return.</param>
		/// <param name="pageSize">The maximum number of rows to return.</param>
		/// <returns>A unique key</returns>
		/// <remarks>Only concrete, non-filtered lists will be cached.</remarks>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// For example, GetAll with start 0 and page size 10 gives "GetAll:0:10". The key holds
			// no parameter or filter values.
			return String.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
		#endregion Methods
	} // end class

	/// <summary>
	/// Supports the KieuSapXepDataSource control and provides an interface for data-bound controls to perform data operations with  
	/// such as retrieving, inserting, updating, and deleting data using the <see cref="QLTB.Entities.KieuSapXep"/> object.
	/// </summary>
	public class KieuSapXepDataSourceView : ProviderDataSourceView<KieuSapXep, KieuSapXepKey>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXepDataSourceView"/> class.
		/// </summary>
		/// <param name="owner">
		/// The <see cref="KieuSapXepDataSource"/> that owns this view.
		/// </param>
		/// <param name="viewName">
		/// The name of the view.
		/// </param>
		public KieuSapXepDataSourceView(KieuSapXepDataSource owner, string viewName)
			: base(owner, viewName)
		{
		}

		#endregion Constructors
		
		#region Properties

		/// <summary>
		/// The <see cref="KieuSapXepDataSource"/> that owns this view.
		/// </summary>
		internal KieuSapXepDataSource KieuSapXepOwner
		{
			// SelectMethod below dereferences this, so the owner must be a KieuSapXepDataSource or
			// a NullReferenceException follows.
			get { return Owner as KieuSapXepDataSource; }
		}

		/// <summary>
		/// Gets or sets the <see cref="KieuSapXepSelectMethod"/> to use for the Select() method of the current data source control.
		/// </summary>
		/// <value><c>GetAll</c> by default.</value>
		internal KieuSapXepSelectMethod SelectMethod
		{
			get { return KieuSapXepOwner.SelectMethod; }
			set { KieuSapXepOwner.SelectMethod = value; }
		}
		
		/// <summary>
		/// Gets A <see cref="KieuSapXepService"/> object for the current view.
		/// </summary>
		internal KieuSapXepService KieuSapXepProvider
		{
			get { return Provider as KieuSapXepService; }
		}
		
		#endregion Properties

		#region Methods

		/// <summary>
		/// Retrieves data from the data source based on the configured <see cref="SelectMethod"/>, parameter collection, and sort expression.
		/// </summary>
        /// <param name="count">When this method returns, contains the number of records in the collection.
        /// <para>In the case where the SelectCount property is assigned, the count is retrieved from the database.</para></param>
		/// <returns>An <see cref="IList{KieuSapXep}"/> containing the data returned by the method specified by the <see cref="SelectMethod"/> property.</returns>
		protected override IList<KieuSapXep> GetSelectData(out int count)
		{
			// Case-insensitive, so a parameter named "makieu" still matches values["MaKieu"] and
			// the key loader.
			IDictionary values = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			IDictionary customProperties = CollectionsUtil.CreateCaseInsensitiveHashtable();;
			IList<KieuSapXep> returnValue = null;
			// Starts at zero so the fallback after the switch can fill it for methods that leave
			// it unset.
			count = 0;
			KieuSapXep item;
			switch ( SelectMethod )
			{ 
				case KieuSapXepSelectMethod.Get:
					KieuSapXepKey key = new KieuSapXepKey();
					key.Load(values);
					item = KieuSapXepProvider.Get(key);
					// Single-record lookups are wrapped in a list. A missing record gives an empty
					// list with count 0, not null.
					returnValue = new TList<KieuSapXep>();
					if ( item != null ) returnValue.Add(item);
					if ( returnValue != null ) count = returnValue.Count;
					break; 
				case KieuSapXepSelectMethod.GetAll:
					// GetAll and Find receive StartIndex, while GetPaged receives PageIndex, so
					// the three paging methods are not interchangeable.
					returnValue = KieuSapXepProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case KieuSapXepSelectMethod.GetPaged:
					returnValue = KieuSapXepProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case KieuSapXepSelectMethod.Find:
					// When FilterParameters is set, WhereClause is ignored for Find.
					if ( FilterParameters != null )
						returnValue = KieuSapXepProvider.Find(FilterParameters, OrderBy, StartIndex, PageSize, out count);
					else
						returnValue = KieuSapXepProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case KieuSapXepSelectMethod.GetByMaKieu:
					int maKieu;
					// A missing MaKieu parameter becomes 0, so the lookup still runs with key 0
					// instead of failing.
					maKieu = (values["MaKieu"] != null) ? ( int ) EntityUtil.ChangeType(values["MaKieu"], typeof(int)) : (int)0;
					item = KieuSapXepProvider.GetByMaKieu(maKieu);
					returnValue = new TList<KieuSapXep>();
					if ( item != null ) returnValue.Add(item);
					if ( returnValue != null ) count = returnValue.Count;
					break;
				// An unlisted method leaves returnValue null, and null is returned with count 0.
				default:
					break;
			}
			// If the provider reported fewer than one record but the list has rows, count falls
			// back to the list size. For example, 5 rows with count 0 gives 5.
			if ( returnValue != null && count < 1 )
			{
				// if any custom method was used, return number of records found
				count = returnValue.Count;
				
				// if custom method was used, check if return value was used as a parameter
				if( !string.IsNullOrEmpty(CustomMethodRecordCountParamName) )
				{
					// Count is overridden only when the converted value is non-null. Otherwise it
					// keeps the list size.
					object countValue = EntityUtil.ChangeType(customProperties[CustomMethodRecordCountParamName], typeof(int));
					if ( countValue != null )
						count = (int) countValue;
				}
			}
			return returnValue;
		}
		
		/// <summary>
		/// Gets the collection of parameters required by the specified SelectMethod.
		/// </summary>
		/// <param name="values">A dictionary of the current row values to update matching items in the parameter collection</param>
		protected override void GetSelectParameters(IDictionary values)
		{
			// Only the key-based methods set EntityId. Every other method leaves it as it was.
			if ( SelectMethod == KieuSapXepSelectMethod.Get || SelectMethod == KieuSapXepSelectMethod.GetByMaKieu )
			{
			 	// Set EntityId from the values collection
				this.EntityId = GetEntityKey(values);
			}
		}	
		
		#region Deep Loading
		
		/// <summary>
        /// Deep Loads the current <see cref="QLTB.Entities.KieuSapXep.Entity"/> object.
		/// </summary>
		internal override void DeepLoad()
		{
		    // The flag stops a second deep load of the same view's entity.
		    if (!this.IsDeepLoaded )
		    {
			    KieuSapXep entity = GetCurrentEntity();
			    // With no current entity the flag stays false, so a later call tries again.
			    if ( entity != null )
			    {	
				    // get transaction
				    GetTransactionManager(); 
				    
				    //load all properties
    				KieuSapXepProvider.DeepLoad(GetCurrentEntity(), this.EnableRecursiveDeepLoad);
				    
				    IsDeepLoaded = true;
			    }
		    }
		}
		
		/// <summary>
        /// Deep Loads the <see cref="QLTB.Entities.KieuSapXep"/> objects in the specified list.
		/// </summary>
		/// <param name="entityList">A list of <see cref="KieuSapXep"/> objects.</param>
		/// <param name="properties">A property bag of properties to load.</param>
		internal override void DeepLoad(TList<KieuSapXep> entityList, ProviderDataSourceDeepLoadList properties)
		{
		    // get transaction
		    GetTransactionManager(); 
			// properties is dereferenced without a check and must not be null.
			KieuSapXepProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}

		#endregion Deep Loading

		#endregion Methods
	} // end class
}
