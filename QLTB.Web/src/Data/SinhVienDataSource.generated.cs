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
	#region SinhVienFilter

	/// <summary>
	/// Represents a strong-typed SqlFilter object that is used by the Find(SqlFilter flt) query in the business logic class SinhVienProvider.
	/// </summary>
	[CLSCompliant(true)]
	public class SinhVienFilter : SqlFilter<SinhVienColumn>
	{
	}
	#endregion
	
	#region SinhVienExpressionBuilder
		
	/// <summary>
	/// Represents an expression builder object that is used by the CreateExpression() query in the business logic class SinhVienProvider.
	/// </summary>
	[CLSCompliant(true)]
	public class SinhVienExpressionBuilder : SqlExpressionBuilder<SinhVienColumn>
	{
	}
	#endregion	

	#region SinhVienProperty	

	/// <summary>
	/// Represents the sorted property names (for binding purposes) of the object that is returned by the business logic class SinhVienProvider.
	/// </summary>
	[CLSCompliant(true)]
	public class SinhVienProperty : QLTB.Data.Bases.ChildEntityProperty<QLTB.Data.Bases.SinhVienChildEntityTypes>
	{
	}
	#endregion	
	
	#region SinhVienDataSource
	
	/// <summary>
	/// Represents the DataRepository.SinhVienProvider object that is 
	/// associated with the SinhVienDataSource.
	/// </summary>
	[Designer(typeof(SinhVienDataSourceDesigner))]
	public class SinhVienDataSource : ProviderDataSource<SinhVien, SinhVienKey>
	{
	
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SinhVienDataSource"/> class.
		/// </summary>
		public SinhVienDataSource() : base(new SinhVienService())
		{ 
		}
		
		#endregion Constructor
			
		/// <summary>
		/// Gets a reference to the view that is associated with this data source.
		/// </summary>
		protected SinhVienDataSourceView SinhVienView
		{
			// Null when the base view is not a SinhVienDataSourceView.
			get { return View as SinhVienDataSourceView; }
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public SinhVienSelectMethod SelectMethod
		{
			get 
			{
				// With no value in view state, GetAll is used.
				SinhVienSelectMethod selectMethod = SinhVienSelectMethod.GetAll;
				Object method = this.ViewState["SelectMethod"];
				if ( method != null ) selectMethod = ( SinhVienSelectMethod ) method;
				return selectMethod;
			}
			// Kept in view state, so the chosen method carries across postbacks.
			set { this.ViewState["SelectMethod"] = value; }
		}
		
		/// <summary>
		/// Gets an instance of the view object associated with the data source.
		/// </summary>
		/// <returns>An instance of SinhVienDataSourceView.</returns>
		protected override BaseDataSourceView<SinhVien, SinhVienKey> GetNewDataSourceView()
		{
			return new SinhVienDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Builds the hash key for the datasource cache
		/// </summary>
		/// <param name="startIndex"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The key is method, start index and page size joined by colons; for example, Find
			// with startIndex 0 and pageSize 25 gives "Find:0:25".
			return string.Format("{0}:{1}:{2}", this.SelectMethod, startIndex, pageSize);
		}

	}
	#endregion
	
	#region SinhVienDataSourceView
	
	/// <summary>
	/// Supports the SinhVienDataSource control.
	/// </summary>	
	public class SinhVienDataSourceView : ProviderDataSourceView<SinhVien, SinhVienKey>
	{

		#region Properties
		/// <summary>
		/// Gets a reference to the SinhVienDataSource instance.
		/// </summary>
		internal SinhVienDataSource SinhVienOwner
		{
			get { return Owner as SinhVienDataSource; }
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		internal SinhVienSelectMethod SelectMethod
		{
			get { return SinhVienOwner.SelectMethod; }
			set { SinhVienOwner.SelectMethod = value; }
		}
		
		/// <summary>
		/// Gets a reference to the SinhVienService instance.
		/// </summary>
		internal SinhVienService SinhVienProvider
		{
			get { return Provider as SinhVienService; }
		}
		#endregion Properties
		
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SinhVienDataSourceView"/> class.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="viewName"></param>
		public SinhVienDataSourceView(SinhVienDataSource owner, string viewName) : base(owner, viewName)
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
		/// of the <see cref="QLTB.Services.SinhVienService"/> class.</remarks>
		protected override IList<SinhVien> GetSelectData(out int count)
		{
			// Copied into a case-insensitive table, so a parameter named "masinhvien" still
			// matches the "MaSinhVien" lookup below.
			IDictionary parameterValues = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			IDictionary customTypedValues = CollectionsUtil.CreateCaseInsensitiveHashtable();

			IList<SinhVien> list = null;
			// The default branch leaves list null and count 0, which skips the count adjustment
			// after the switch.
			count = 0;

			switch ( SelectMethod )
			{								
				case SinhVienSelectMethod.Get:
					// Get and GetByMaSinhVien always return a list of zero or one entity, with
					// count equal to its size.
					SinhVienKey entityKey  = new SinhVienKey();
					entityKey.Load(parameterValues);
					SinhVien entity = SinhVienProvider.Get(entityKey);
					list = new TList<SinhVien>();
					if( entity != null )list.Add(entity);
					count = list.Count;
					break;
				case SinhVienSelectMethod.GetAll:
					// GetAll and Find page by StartIndex, while GetPaged pages by PageIndex; each
					// is paired with PageSize.
					list = SinhVienProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case SinhVienSelectMethod.GetPaged:
					list = SinhVienProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case SinhVienSelectMethod.Find:
					// FilterParameters take precedence over WhereClause, and only that overload
					// receives OrderBy.
					if(FilterParameters != null)
						list = SinhVienProvider.Find(FilterParameters, OrderBy, StartIndex , PageSize, out count);
					else
						list = SinhVienProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case SinhVienSelectMethod.GetByMaSinhVien:
					// The key is a string, so a missing MaSinhVien parameter is passed on as an
					// empty string rather than null.
					string _MaSinhVien = ( parameterValues["MaSinhVien"] != null ) ? ( string ) EntityUtil.ChangeType(parameterValues["MaSinhVien"], typeof(string)) : string.Empty;
					entity = SinhVienProvider.GetByMaSinhVien(_MaSinhVien);
					list = new TList<SinhVien>();
					if( entity != null )list.Add(entity);
					count = list.Count;
					break;
				default:
					break;
			}
			
			// When the service reports no total but returns items, count falls back to the list
			// size; for example, 3 rows with count 0 gives 3.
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
			if (SelectMethod == SinhVienSelectMethod.Get || SelectMethod == SinhVienSelectMethod.GetByMaSinhVien)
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
				SinhVien item = GetCurrentEntity();
				if ( item != null )
				{
					GetTransactionManager();
						
					SinhVienProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
						
					this.IsDeepLoaded = true;
				}
			}
		}
		
		/// <summary>
		/// Deep Loads the specified property value for the current entity object.
		/// </summary>
		internal override void DeepLoad(TList<SinhVien> entityList, ProviderDataSourceDeepLoadList properties)
		{
			GetTransactionManager();
			// Recursion, method and child types all come from the properties list, not from
			// EnableRecursiveDeepLoad.
			SinhVienProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}
		#endregion Methods
	}
	#endregion
}
