#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;

using System.Xml.Serialization;
using System.Transactions;
using QLTB.Data;
using QLTB.Entities;
using QLTB.Services;
using QLTB.Web.Data;
#endregion

namespace QLTB.Web.Data
{
	#region PhanMemDataSource
	
	/// <summary>
	/// Represents the DataRepository.PhanMemProvider object that is 
	/// associated with the PhanMemDataSource.
	/// </summary>
	[Designer(typeof(PhanMemDataSourceDesigner))]
	public class PhanMemDataSource : ProviderDataSource<PhanMem, PhanMemKey>
	{
	
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhanMemDataSource"/> class.
		/// </summary>
		public PhanMemDataSource() : base(new PhanMemService())
		{ 
		}
		
		#endregion Constructor
			
		/// <summary>
		/// Gets a reference to the view that is associated with this data source.
		/// </summary>
		protected PhanMemDataSourceView PhanMemView
		{
			// Null when the base view is not a PhanMemDataSourceView.
			get { return View as PhanMemDataSourceView; }
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public PhanMemSelectMethod SelectMethod
		{
			get 
			{
				// With no value in view state, GetAll is used.
				PhanMemSelectMethod selectMethod = PhanMemSelectMethod.GetAll;
				Object method = this.ViewState["SelectMethod"];
				if ( method != null ) selectMethod = ( PhanMemSelectMethod ) method;
				return selectMethod;
			}
			// Kept in view state, so the chosen method carries across postbacks.
			set { this.ViewState["SelectMethod"] = value; }
		}
		
		/// <summary>
		/// Gets an instance of the view object associated with the data source.
		/// </summary>
		/// <returns>An instance of PhanMemDataSourceView.</returns>
		protected override BaseDataSourceView<PhanMem, PhanMemKey> GetNewDataSourceView()
		{
			return new PhanMemDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Builds the hash key for the datasource cache
		/// </summary>
		/// <param name="startIndex"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The key is method, start index and page size joined by colons; for example, GetPaged
			// with startIndex 10 and pageSize 10 gives "GetPaged:10:10".
			return string.Format("{0}:{1}:{2}", this.SelectMethod, startIndex, pageSize);
		}

	}
	#endregion
	
	#region PhanMemDataSourceView
	
	/// <summary>
	/// Supports the PhanMemDataSource control.
	/// </summary>	
	public class PhanMemDataSourceView : ProviderDataSourceView<PhanMem, PhanMemKey>
	{

		#region Properties
		/// <summary>
		/// Gets a reference to the PhanMemDataSource instance.
		/// </summary>
		internal PhanMemDataSource PhanMemOwner
		{
			get { return Owner as PhanMemDataSource; }
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		internal PhanMemSelectMethod SelectMethod
		{
			get { return PhanMemOwner.SelectMethod; }
			set { PhanMemOwner.SelectMethod = value; }
		}
		
		/// <summary>
		/// Gets a reference to the PhanMemService instance.
		/// </summary>
		internal PhanMemService PhanMemProvider
		{
			get { return Provider as PhanMemService; }
		}
		#endregion Properties
		
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhanMemDataSourceView"/> class.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="viewName"></param>
		public PhanMemDataSourceView(PhanMemDataSource owner, string viewName) : base(owner, viewName)
		{
		}
		#endregion Constructor

		#region Select Method

		/// <summary>
		/// Supports the DataSourceControl infrastructure and returns a list of Entity objects 
		/// that should be bound to the ObjectDataSource.
		/// </summary>
		/// <param name="count">The number of items available for databinding.</param>
		/// <returns>An <see cref="IList"/> object.</returns>
		/// <remarks>
		/// Invoked by the ObjectDataSource control to return data for the databinding. Depending on
		/// the value of the SelectMethod property, this methods invokes one if the wrapper methods
		/// of the <see cref="QLTB.Services.PhanMemService"/> class.</remarks>
		protected override IList<PhanMem> GetSelectData(out int count)
		{
			// Copied into a case-insensitive table, so a parameter named "maphanmem" still matches
			// the "MaPhanMem" lookup below.
			IDictionary parameterValues = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			IDictionary customTypedValues = CollectionsUtil.CreateCaseInsensitiveHashtable();

			IList<PhanMem> list = null;
			// The default branch leaves list null and count 0, which skips the count adjustment
			// after the switch.
			count = 0;

			switch ( SelectMethod )
			{								
				case PhanMemSelectMethod.Get:
					// Get and GetByMaPhanMem always return a list of zero or one entity, with
					// count equal to its size.
					PhanMemKey entityKey  = new PhanMemKey();
					entityKey.Load(parameterValues);
					PhanMem entity = PhanMemProvider.Get(entityKey);
					list = new TList<PhanMem>();
					if( entity != null )list.Add(entity);
					count = list.Count;
					break;
				case PhanMemSelectMethod.GetAll:
					// GetAll and Find page by StartIndex, while GetPaged pages by PageIndex; each
					// is paired with PageSize.
					list = PhanMemProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case PhanMemSelectMethod.GetPaged:
					list = PhanMemProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case PhanMemSelectMethod.Find:
					// FilterParameters take precedence over WhereClause, and only that overload
					// receives OrderBy.
					if(FilterParameters != null)
						list = PhanMemProvider.Find(FilterParameters, OrderBy, StartIndex , PageSize, out count);
					else
						list = PhanMemProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case PhanMemSelectMethod.GetByMaPhanMem:
					// A missing MaPhanMem parameter becomes 0 rather than raising an error.
					int _MaPhanMem = ( parameterValues["MaPhanMem"] != null ) ? ( int ) EntityUtil.ChangeType(parameterValues["MaPhanMem"], typeof(int)) : (int)0;
					entity = PhanMemProvider.GetByMaPhanMem(_MaPhanMem);
					list = new TList<PhanMem>();
					if( entity != null )list.Add(entity);
					count = list.Count;
					break;
				default:
					break;
			}
			
			// When the service reports no total but returns items, count falls back to the list
			// size; for example, 4 rows with count 0 gives 4.
			if (list != null && count < 1)
			{
				count = list.Count;
			
				//If the CustomMethodRecordCountParamName is set, then query for the record count parameter value
				if (!String.IsNullOrEmpty(CustomMethodRecordCountParamName))
				{
					Object customRecordCount = EntityUtil.ChangeType(customTypedValues[CustomMethodRecordCountParamName], typeof(int));
					if (customRecordCount != null)
					{
						count = (int) customRecordCount;
					}
				}
			}

			return list;
		}
		#endregion Select Method
		
		#region  Methods
		
		/// <summary>
		/// Replaces the select parameters with a new object with the same values.
		/// </summary>
		/// <param name="values"></param>
		/// <remarks>This property is needed to force the <see cref="ObjectDataSource"/> to recognize that the 
		/// parameters have changed, and it executes a data binding instead of just returning the data from
		/// the control's cache, as it does when it thinks that the parameters have not changed.</remarks>
		protected override void GetSelectParameters(IDictionary values)
		{
			// Only the single-entity methods set EntityId, which is taken from the select
			// parameter values.
			if (SelectMethod == PhanMemSelectMethod.Get || SelectMethod == PhanMemSelectMethod.GetByMaPhanMem)
			{
				EntityId = GetEntityKey(values);
			}
		}
		
		/// <summary>
		/// Deep Loads the current entity object.
		/// </summary>
		internal override void DeepLoad()
		{
			// IsDeepLoaded is set only after an entity was loaded, so a view with no current
			// entity tries again on the next call.
			if (!this.IsDeepLoaded)
			{
				PhanMem item = GetCurrentEntity();
				if ( item != null )
				{
					GetTransactionManager();
						
					PhanMemProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
						
					this.IsDeepLoaded = true;
				}
			}
		}
		
		/// <summary>
		/// Deep Loads the specified property value for the current entity object.
		/// </summary>
		internal override void DeepLoad(TList<PhanMem> entityList, ProviderDataSourceDeepLoadList properties)
		{
			GetTransactionManager();
			// Recursion, method and child types all come from the properties list, not from
			// EnableRecursiveDeepLoad.
			PhanMemProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}
		#endregion Methods
	}
	#endregion
}
