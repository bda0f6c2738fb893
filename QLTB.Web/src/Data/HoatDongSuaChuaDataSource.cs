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
	#region HoatDongSuaChuaDataSource class.
	/// <summary>
	/// Represents a strongly typed version of <see cref="HoatDongSuaChua"/> class that can be used as an ASP.NET datasource control.
	/// </summary>
	[System.ComponentModel.Designer(typeof(HoatDongSuaChuaDataSourceDesigner))]
	public class HoatDongSuaChuaDataSource : ProviderDataSource<HoatDongSuaChua, HoatDongSuaChuaKey>
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="HoatDongSuaChuaDataSource"/> class.
		/// </summary>
		public HoatDongSuaChuaDataSource() : base(new HoatDongSuaChuaService())
		{
		}

		/// <summary>
		/// Gets the data component instance that is used as the data source.
		/// </summary>
		protected HoatDongSuaChuaDataSourceView HoatDongSuaChuaView
		{
			get { return View as HoatDongSuaChuaDataSourceView; }
		}
		
		/// <summary>
		/// Creates the DataSourceView object, which represents a view of the data for the provider component.
		/// </summary>
		/// <returns>Returns the <see cref="HoatDongSuaChuaDataSourceView"/> class instance.</returns>
		protected override BaseDataSourceView<HoatDongSuaChua, HoatDongSuaChuaKey> GetNewDataSourceView()
		{
			return new HoatDongSuaChuaDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Gets or sets the method to use to get the list of entities for the ProviderDataSource.
		/// </summary>
		/// <value>One of the <see cref="HoatDongSuaChuaSelectMethod"/> enumeration values.</value>
		public HoatDongSuaChuaSelectMethod SelectMethod
		{
			get
			{
				// GetAll is the default when nothing has been stored in ViewState, so a control
				// declared without a SelectMethod lists every record.
				HoatDongSuaChuaSelectMethod selectMethod = HoatDongSuaChuaSelectMethod.GetAll;
				object value = this.ViewState["SelectMethod"];
				if(value != null)
				{
					selectMethod = (HoatDongSuaChuaSelectMethod)value;
				}
				return selectMethod;
			}
			// Stored in ViewState so the chosen method survives postbacks.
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
			// The select method is part of the key so results from different methods are never
			// shared. For example GetByMaThietBi starting at 20 with a page size of 10 gives
			// "GetByMaThietBi:20:10".
			return string.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}
	
	#endregion
	
	#region HoatDongSuaChuaDataSourceView class.
	
	/// <summary>
	/// Supports the QLTB.Web.Data.HoatDongSuaChuaDataSource control and provides 
	/// an interface for data-bound controls to perform data operations with the underlying QLTB.Entities.HoatDongSuaChua data. 
	/// </summary>
	public class HoatDongSuaChuaDataSourceView : ProviderDataSourceView<HoatDongSuaChua, HoatDongSuaChuaKey>
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="HoatDongSuaChuaDataSourceView"/> class.
		/// </summary>
		/// <param name="owner">An instance of the <see cref="HoatDongSuaChuaDataSource"/> class.</param>
		/// <param name="viewName">The name of the view.</param>
		public HoatDongSuaChuaDataSourceView(HoatDongSuaChuaDataSource owner, string viewName) : base(owner, viewName)
		{}

		/// <summary>
		/// Gets a reference to the <see cref="QLTB.Web.Data.HoatDongSuaChuaDataSource"/> instance.
		/// </summary>
		internal HoatDongSuaChuaDataSource HoatDongSuaChuaOwner
		{
			get { return Owner as HoatDongSuaChuaDataSource; }
		}

		/// <summary>
		/// Gets or sets one of the <see cref="HoatDongSuaChuaSelectMethod"/> enum values to indicate the method used to select data.
		/// </summary>
		internal HoatDongSuaChuaSelectMethod SelectMethod
		{
			get { return HoatDongSuaChuaOwner.SelectMethod; }
			set { HoatDongSuaChuaOwner.SelectMethod = value; }
		}
		
		/// <summary>
		/// Gets an instance of the underlying provider.
		/// </summary>
		internal QLTB.Services.HoatDongSuaChuaService HoatDongSuaChuaProvider
		{
			get { return Provider as QLTB.Services.HoatDongSuaChuaService; }
		}

		/// <summary>
		/// Gets an open data stream.
		/// </summary>
		/// <param name="count">An integer value that the method updates when it returns with 
		/// the number of rows found.</param>
		/// <returns>Returns an enumerable data stream.</returns>
		protected override IList<HoatDongSuaChua> GetSelectData(out int count)
		{
			// Wrapped case-insensitively so parameter names match regardless of casing.
			IDictionary parameterValues = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			// Nothing in this method ever writes to this table, so the custom record count lookup
			// below finds no entry.
			IDictionary customOutput = CollectionsUtil.CreateCaseInsensitiveHashtable();
			IList<HoatDongSuaChua> list = null;
			count = 0;
		
			// retrieve the paramter values
			HoatDongSuaChua entity;
			string maCanBo;
			int maHoatDongSuaChua;
			int maLoaiTinhTrang;
			int maThietBi;
			switch(SelectMethod)
			{
				case HoatDongSuaChuaSelectMethod.Get:
					HoatDongSuaChuaKey entityKey  = new HoatDongSuaChuaKey();
					entityKey.Load(parameterValues);
					entity = HoatDongSuaChuaProvider.Get(entityKey);
					// Single-entity lookups return a list that is empty on a miss, never null.
					list = new TList<HoatDongSuaChua>();
					if(entity != null)
					{
						list.Add(entity);
					}
					count = list.Count;
					break;
				case HoatDongSuaChuaSelectMethod.GetAll:
                    list = HoatDongSuaChuaProvider.GetAll(this.StartIndex, this.PageSize, out count);
                    break;
				case HoatDongSuaChuaSelectMethod.GetPaged:
					list = HoatDongSuaChuaProvider.GetPaged(this.WhereClause, this.OrderBy, this.PageIndex, this.PageSize, out count);
					break;
				case HoatDongSuaChuaSelectMethod.Find:
					// Filter parameters take precedence over WhereClause whenever both are set.
					if(FilterParameters != null)
						list = HoatDongSuaChuaProvider.Find(FilterParameters, this.OrderBy, this.StartIndex, this.PageSize, out count);
					else
						list = HoatDongSuaChuaProvider.Find(WhereClause, this.StartIndex, this.PageSize, out count);
					break;
				case HoatDongSuaChuaSelectMethod.GetByMaHoatDongSuaChua:
					// A missing MaHoatDongSuaChua becomes 0 and is still queried.
					maHoatDongSuaChua = (parameterValues["MaHoatDongSuaChua"] != null) ? (int) EntityUtil.ChangeType(parameterValues["MaHoatDongSuaChua"], typeof(int)) : (int)0;
					entity = HoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(maHoatDongSuaChua);
					list = new TList<HoatDongSuaChua>();
					if(entity != null)
					{
						list.Add(entity);
					}
					count = list.Count;
					break;
				case HoatDongSuaChuaSelectMethod.GetByMaCanBo:
					// A missing MaCanBo becomes an empty string; unlike the key lookups, this and
					// the following cases are paged and may return many rows.
					maCanBo = (parameterValues["MaCanBo"] != null) ? (string) EntityUtil.ChangeType(parameterValues["MaCanBo"], typeof(string)) : string.Empty;
					list = HoatDongSuaChuaProvider.GetByMaCanBo(maCanBo, this.StartIndex, this.PageSize, out count);
					break;
				case HoatDongSuaChuaSelectMethod.GetByMaLoaiTinhTrang:
					// A missing MaLoaiTinhTrang becomes 0, which then filters by 0.
					maLoaiTinhTrang = (parameterValues["MaLoaiTinhTrang"] != null) ? (int) EntityUtil.ChangeType(parameterValues["MaLoaiTinhTrang"], typeof(int)) : (int)0;
					list = HoatDongSuaChuaProvider.GetByMaLoaiTinhTrang(maLoaiTinhTrang, this.StartIndex, this.PageSize, out count);
					break;
				case HoatDongSuaChuaSelectMethod.GetByMaThietBi:
					// A missing MaThietBi becomes 0, which then filters by 0.
					maThietBi = (parameterValues["MaThietBi"] != null) ? (int) EntityUtil.ChangeType(parameterValues["MaThietBi"], typeof(int)) : (int)0;
					list = HoatDongSuaChuaProvider.GetByMaThietBi(maThietBi, this.StartIndex, this.PageSize, out count);
					break;
				default:
					break;
			}

			// A count below 1 is replaced by the list's own size, so a provider that leaves the
			// count at zero still reports the rows it returned.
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
			if(SelectMethod == HoatDongSuaChuaSelectMethod.Get || SelectMethod == HoatDongSuaChuaSelectMethod.GetByMaHoatDongSuaChua)
			{
				// Only the key-based methods set EntityId.
				this.EntityId = GetEntityKey(values);
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DeepLoad()"/> method.
		/// </summary>
		internal override void DeepLoad()
		{
			// The flag stops repeated deep loads of the same entity.
			if(!IsDeepLoaded)
			{
				HoatDongSuaChua entity = GetCurrentEntity();
				if(entity != null)
				{
					GetTransactionManager();
					HoatDongSuaChuaProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
					// Set only after a load, so a call with no current entity can be retried.
					IsDeepLoaded = true;
				}
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="QLTB.Entities.HoatDongSuaChua"/> instance in the <see cref="TList&lt;HoatDongSuaChua&gt;"/> collection.
		/// </summary>
		internal override void DeepLoad(TList<HoatDongSuaChua> entityList, ProviderDataSourceDeepLoadList properties)
		{			
			// Called before the provider so the load uses the current transaction manager.
			GetTransactionManager();
			HoatDongSuaChuaProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}		
	}
	#endregion
}
