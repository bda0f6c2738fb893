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
	#region ThietBiFilter

	/// <summary>
	/// Represents a strong-typed SqlFilter object that is used by the Find(SqlFilter flt) query in the business logic class ThietBiProvider.
	/// </summary>
	[CLSCompliant(true)]
	public class ThietBiFilter : SqlFilter<ThietBiColumn>
	{
	}
	#endregion
	
	#region ThietBiExpressionBuilder
		
	/// <summary>
	/// Represents an expression builder object that is used by the CreateExpression() query in the business logic class ThietBiProvider.
	/// </summary>
	[CLSCompliant(true)]
	public class ThietBiExpressionBuilder : SqlExpressionBuilder<ThietBiColumn>
	{
	}
	#endregion	

	#region ThietBiProperty	

	/// <summary>
	/// Represents the sorted property names (for binding purposes) of the object that is returned by the business logic class ThietBiProvider.
	/// </summary>
	[CLSCompliant(true)]
	public class ThietBiProperty : QLTB.Data.Bases.ChildEntityProperty<QLTB.Data.Bases.ThietBiChildEntityTypes>
	{
	}
	#endregion	
	
	#region ThietBiDataSource
	
	/// <summary>
	/// Represents the DataRepository.ThietBiProvider object that is 
	/// associated with the ThietBiDataSource.
	/// </summary>
	[Designer(typeof(ThietBiDataSourceDesigner))]
	public class ThietBiDataSource : ProviderDataSource<ThietBi, ThietBiKey>
	{
	
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiDataSource"/> class.
		/// </summary>
		public ThietBiDataSource() : base(new ThietBiService())
		{ 
		}
		
		#endregion Constructor
			
		/// <summary>
		/// Gets a reference to the view that is associated with this data source.
		/// </summary>
		protected ThietBiDataSourceView ThietBiView
		{
			// Null when the base view is not a ThietBiDataSourceView.
			get { return View as ThietBiDataSourceView; }
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public ThietBiSelectMethod SelectMethod
		{
			get 
			{
				// With no value in view state, GetAll is used.
				ThietBiSelectMethod selectMethod = ThietBiSelectMethod.GetAll;
				Object method = this.ViewState["SelectMethod"];
				if ( method != null ) selectMethod = ( ThietBiSelectMethod ) method;
				return selectMethod;
			}
			// Kept in view state, so the chosen method carries across postbacks.
			set { this.ViewState["SelectMethod"] = value; }
		}
		
		/// <summary>
		/// Gets an instance of the view object associated with the data source.
		/// </summary>
		/// <returns>An instance of ThietBiDataSourceView.</returns>
		protected override BaseDataSourceView<ThietBi, ThietBiKey> GetNewDataSourceView()
		{
			return new ThietBiDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Builds the hash key for the datasource cache
		/// </summary>
		/// <param name="startIndex"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The key is method, start index and page size joined by colons; for example, GetAll
			// with startIndex 20 and pageSize 10 gives "GetAll:20:10".
			return string.Format("{0}:{1}:{2}", this.SelectMethod, startIndex, pageSize);
		}

	}
	#endregion
	
	#region ThietBiDataSourceView
	
	/// <summary>
	/// Supports the ThietBiDataSource control.
	/// </summary>	
	public class ThietBiDataSourceView : ProviderDataSourceView<ThietBi, ThietBiKey>
	{

		#region Properties
		/// <summary>
		/// Gets a reference to the ThietBiDataSource instance.
		/// </summary>
		internal ThietBiDataSource ThietBiOwner
		{
			get { return Owner as ThietBiDataSource; }
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		internal ThietBiSelectMethod SelectMethod
		{
			get { return ThietBiOwner.SelectMethod; }
			set { ThietBiOwner.SelectMethod = value; }
		}
		
		/// <summary>
		/// Gets a reference to the ThietBiService instance.
		/// </summary>
		internal ThietBiService ThietBiProvider
		{
			get { return Provider as ThietBiService; }
		}
		#endregion Properties
		
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiDataSourceView"/> class.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="viewName"></param>
		public ThietBiDataSourceView(ThietBiDataSource owner, string viewName) : base(owner, viewName)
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
		/// of the <see cref="QLTB.Services.ThietBiService"/> class.</remarks>
		protected override IList<ThietBi> GetSelectData(out int count)
		{
			// Copied into a case-insensitive table, so a parameter named "mathietbi" still matches
			// the "MaThietBi" lookup below.
			IDictionary parameterValues = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			IDictionary customTypedValues = CollectionsUtil.CreateCaseInsensitiveHashtable();

			IList<ThietBi> list = null;
			// The default branch leaves list null and count 0, which skips the count adjustment
			// after the switch.
			count = 0;

			switch ( SelectMethod )
			{								
				case ThietBiSelectMethod.Get:
					// Get and GetByMaThietBi always return a list of zero or one entity, with
					// count equal to its size.
					ThietBiKey entityKey  = new ThietBiKey();
					entityKey.Load(parameterValues);
					ThietBi entity = ThietBiProvider.Get(entityKey);
					list = new TList<ThietBi>();
					if( entity != null )list.Add(entity);
					count = list.Count;
					break;
				case ThietBiSelectMethod.GetAll:
					// GetAll and Find page by StartIndex, while GetPaged pages by PageIndex; each
					// is paired with PageSize.
					list = ThietBiProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case ThietBiSelectMethod.GetPaged:
					list = ThietBiProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case ThietBiSelectMethod.Find:
					// FilterParameters take precedence over WhereClause, and only that overload
					// receives OrderBy.
					if(FilterParameters != null)
						list = ThietBiProvider.Find(FilterParameters, OrderBy, StartIndex , PageSize, out count);
					else
						list = ThietBiProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case ThietBiSelectMethod.GetByMaThietBi:
					// A missing MaThietBi parameter becomes 0 rather than raising an error.
					int _MaThietBi = ( parameterValues["MaThietBi"] != null ) ? ( int ) EntityUtil.ChangeType(parameterValues["MaThietBi"], typeof(int)) : (int)0;
					entity = ThietBiProvider.GetByMaThietBi(_MaThietBi);
					list = new TList<ThietBi>();
					if( entity != null )list.Add(entity);
					count = list.Count;
					break;
				case ThietBiSelectMethod.GetByMaPhong:
					// A missing MaPhong parameter becomes 0; unlike the single-entity lookups,
					// results here are paged.
					int _MaPhong = ( parameterValues["MaPhong"] != null ) ? ( int ) EntityUtil.ChangeType(parameterValues["MaPhong"], typeof(int)) : (int)0;
					list = ThietBiProvider.GetByMaPhong(_MaPhong, StartIndex, PageSize, out count);
					break;
				default:
					break;
			}
			
			// When the service reports no total but returns items, count falls back to the list
			// size; for example, 7 rows with count 0 gives 7.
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
			if (SelectMethod == ThietBiSelectMethod.Get || SelectMethod == ThietBiSelectMethod.GetByMaThietBi)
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
				ThietBi item = GetCurrentEntity();
				if ( item != null )
				{
					GetTransactionManager();
						
					ThietBiProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
						
					this.IsDeepLoaded = true;
				}
			}
		}
		
		/// <summary>
		/// Deep Loads the specified property value for the current entity object.
		/// </summary>
		internal override void DeepLoad(TList<ThietBi> entityList, ProviderDataSourceDeepLoadList properties)
		{
			GetTransactionManager();
			// Recursion, method and child types all come from the properties list, not from
			// EnableRecursiveDeepLoad.
			ThietBiProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}
		#endregion Methods
	}
	#endregion
}
