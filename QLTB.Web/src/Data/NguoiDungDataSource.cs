#region Using directives
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;
using System.Windows.Forms;
using QLTB.Services;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
using BLL = QLTB.Services;
using Entities = QLTB.Entities;
#endregion


namespace QLTB.Web.Data
{
	#region NguoiDungDataSource class.
	/// <summary>
	/// Represents a strongly typed version of <see cref="NguoiDung"/> class that can be used as an ASP.NET datasource control.
	/// </summary>
	[System.ComponentModel.Designer(typeof(NguoiDungDataSourceDesigner))]
	public class NguoiDungDataSource : ProviderDataSource<NguoiDung, NguoiDungKey>
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungDataSource"/> class.
		/// </summary>
		public NguoiDungDataSource() : base(new NguoiDungService())
		{
		}

		/// <summary>
		/// Gets the data component instance that is used as the data source.
		/// </summary>
		protected NguoiDungDataSourceView NguoiDungView
		{
			get { return View as NguoiDungDataSourceView; }
		}
		
		/// <summary>
		/// Creates the DataSourceView object, which represents a view of the data for the provider component.
		/// </summary>
		/// <returns>Returns the <see cref="NguoiDungDataSourceView"/> class instance.</returns>
		protected override BaseDataSourceView<NguoiDung, NguoiDungKey> GetNewDataSourceView()
		{
			return new NguoiDungDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Gets or sets the method to use to get the list of entities for the ProviderDataSource.
		/// </summary>
		/// <value>One of the <see cref="NguoiDungSelectMethod"/> enumeration values.</value>
		public NguoiDungSelectMethod SelectMethod
		{
			get
			{
				// GetAll is the default when nothing has been stored in ViewState, so a control
				// declared without a SelectMethod lists every record.
				NguoiDungSelectMethod selectMethod = NguoiDungSelectMethod.GetAll;
				object value = this.ViewState["SelectMethod"];
				if(value != null)
				{
					selectMethod = (NguoiDungSelectMethod)value;
				}
				return selectMethod;
			}
			// Stored in ViewState so the chosen method survives postbacks; the getter casts it
			// back to the enum.
			set { this.ViewState["SelectMethod"] = value; }
		}

		/// <summary>
		/// Gets a unique hash key for caching purposes.
		/// </summary>
		/// <param name="startIndex">Start index</param>
		/// <param name="pageSize">Page size</param>
		/// <returns>A string hash key.</returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The select method is part of the key so two methods asking for the same page never
			// share a cached result. For example GetAll on the first page of 10 gives
			// "GetAll:0:10".
			return string.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}
	
	#endregion
	
	#region NguoiDungDataSourceView class.
	
	/// <summary>
	/// Supports the QLTB.Web.Data.NguoiDungDataSource control and provides 
	/// an interface for data-bound controls to perform data operations with the underlying QLTB.Entities.NguoiDung data. 
	/// </summary>
	public class NguoiDungDataSourceView : ProviderDataSourceView<NguoiDung, NguoiDungKey>
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungDataSourceView"/> class.
		/// </summary>
		/// <param name="owner">An instance of the <see cref="NguoiDungDataSource"/> class.</param>
		/// <param name="viewName">The name of the view.</param>
		public NguoiDungDataSourceView(NguoiDungDataSource owner, string viewName) : base(owner, viewName)
		{}

		/// <summary>
		/// Gets a reference to the <see cref="QLTB.Web.Data.NguoiDungDataSource"/> instance.
		/// </summary>
		internal NguoiDungDataSource NguoiDungOwner
		{
			get { return Owner as NguoiDungDataSource; }
		}

		/// <summary>
		/// Gets or sets one of the <see cref="NguoiDungSelectMethod"/> enum values to indicate the method used to select data.
		/// </summary>
		internal NguoiDungSelectMethod SelectMethod
		{
			get { return NguoiDungOwner.SelectMethod; }
			set { NguoiDungOwner.SelectMethod = value; }
		}
		
		/// <summary>
		/// Gets an instance of the underlying provider.
		/// </summary>
		internal QLTB.Services.NguoiDungService NguoiDungProvider
		{
			get { return Provider as QLTB.Services.NguoiDungService; }
		}

		/// <summary>
		/// Gets an open data stream.
		/// </summary>
		/// <param name="count">An integer value that the method updates when it returns with 
		/// the number of rows found.</param>
		/// <returns>Returns an enumerable data stream.</returns>
		protected override IList<NguoiDung> GetSelectData(out int count)
		{
			// Wrapped case-insensitively so "id" or "ID" from page parameters still matches the
			// "Id" lookup below.
			IDictionary parameterValues = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			// Nothing in this method ever writes to this table, so the custom record count lookup
			// below finds no entry.
			IDictionary customOutput = CollectionsUtil.CreateCaseInsensitiveHashtable();
			IList<NguoiDung> list = null;
			count = 0;
		
			// retrieve the paramter values
			NguoiDung entity;
			string tenTruyCap;
			int id;
			switch(SelectMethod)
			{
				case NguoiDungSelectMethod.Get:
					// The key pulls its own fields from the parameter table; absent fields stay at
					// the key's defaults.
					NguoiDungKey entityKey  = new NguoiDungKey();
					entityKey.Load(parameterValues);
					entity = NguoiDungProvider.Get(entityKey);
					// Single-entity lookups still return a list so bound controls get an empty
					// list rather than null on a miss.
					list = new TList<NguoiDung>();
					if(entity != null)
					{
						list.Add(entity);
					}
					count = list.Count;
					break;
				case NguoiDungSelectMethod.GetAll:
                    list = NguoiDungProvider.GetAll(this.StartIndex, this.PageSize, out count);
                    break;
				case NguoiDungSelectMethod.GetPaged:
					list = NguoiDungProvider.GetPaged(this.WhereClause, this.OrderBy, this.PageIndex, this.PageSize, out count);
					break;
				case NguoiDungSelectMethod.Find:
					// Filter parameters take precedence over WhereClause whenever both are set.
					if(FilterParameters != null)
						list = NguoiDungProvider.Find(FilterParameters, this.OrderBy, this.StartIndex, this.PageSize, out count);
					else
						list = NguoiDungProvider.Find(WhereClause, this.StartIndex, this.PageSize, out count);
					break;
				case NguoiDungSelectMethod.GetById:
					// A missing Id becomes 0, so the lookup runs with 0 instead of failing.
					id = (parameterValues["Id"] != null) ? (int) EntityUtil.ChangeType(parameterValues["Id"], typeof(int)) : (int)0;
					entity = NguoiDungProvider.GetById(id);
					list = new TList<NguoiDung>();
					if(entity != null)
					{
						list.Add(entity);
					}
					count = list.Count;
					break;
				case NguoiDungSelectMethod.GetByTenTruyCap:
					// A missing TenTruyCap becomes an empty string, which is what the provider is
					// asked for.
					tenTruyCap = (parameterValues["TenTruyCap"] != null) ? (string) EntityUtil.ChangeType(parameterValues["TenTruyCap"], typeof(string)) : string.Empty;
					entity = NguoiDungProvider.GetByTenTruyCap(tenTruyCap);
					list = new TList<NguoiDung>();
					if(entity != null)
					{
						list.Add(entity);
					}
					count = list.Count;
					break;
				default:
					break;
			}

			// A count below 1 from a paging call is replaced by the list's own size, so non-empty
			// results never report zero rows.
			if (list != null && count < 1)
			{
				count = list.Count;

				if (!string.IsNullOrEmpty(CustomMethodRecordCountParamName))
				{
					object val = EntityUtil.ChangeType(customOutput[CustomMethodRecordCountParamName], typeof(int));
					if (val != null)
					{
						count = (int)val;
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Gets the entity select parameters.
		/// </summary>
		/// <param name="values">A dictionary containing the parameter values.</param>
		protected override void GetSelectParameters(IDictionary values)
		{
			// Retreive parameters from design-time editor
			if(SelectMethod == NguoiDungSelectMethod.Get || SelectMethod == NguoiDungSelectMethod.GetById)
			{
				// Only key-based methods set EntityId, so the other methods leave it as it was.
				this.EntityId = GetEntityKey(values);
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DeepLoad()"/> method.
		/// </summary>
		internal override void DeepLoad()
		{
			// The flag keeps repeated calls from reloading related data for the same entity.
			if(!IsDeepLoaded)
			{
				NguoiDung entity = GetCurrentEntity();
				if(entity != null)
				{
					GetTransactionManager();
					// The current entity is fetched again here rather than reusing the one checked
					// above.
					NguoiDungProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
					// Set only once an entity existed, so a later call can still load after an
					// empty first try.
					IsDeepLoaded = true;
				}
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="QLTB.Entities.NguoiDung"/> instance in the <see cref="TList&lt;NguoiDung&gt;"/> collection.
		/// </summary>
		internal override void DeepLoad(TList<NguoiDung> entityList, ProviderDataSourceDeepLoadList properties)
		{			
			// Called before the provider so the load runs under the current transaction manager.
			GetTransactionManager();
			NguoiDungProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}		
	}
	#endregion
}
