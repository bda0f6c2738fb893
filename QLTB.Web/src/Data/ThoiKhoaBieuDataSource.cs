#region Using Directives

using QLTB.Web.Data.Bases;
using QLTB.Web.Data.Design;
using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;
using QLTB.Entities.Bases;
using QLTB.Entities.Validation;
using QLTB.Services;
using QLTB.Services.Bases;

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents the <see cref="ThoiKhoaBieuService"/> class and provides design-time services for the <see cref="ThoiKhoaBieuDataSourceDesigner"/> class.
	/// </summary>
	[System.ComponentModel.Designer(typeof(Design.ThoiKhoaBieuDataSourceDesigner))]
	public class ThoiKhoaBieuDataSource : ProviderDataSource<ThoiKhoaBieu, ThoiKhoaBieuKey>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ThoiKhoaBieuDataSource"/> class.
		/// </summary>
		public ThoiKhoaBieuDataSource() : base(new ThoiKhoaBieuService())
		{
		}

		#endregion Constructors

		/// <summary>
		/// Gets a strongly-typed <see cref="DataSourceView"/> instance used for data modification operations.
		/// </summary>
		protected ThoiKhoaBieuDataSourceView ThoiKhoaBieuView
		{
			// Null if View is not a ThoiKhoaBieuDataSourceView.
			get {return View as ThoiKhoaBieuDataSourceView;}
		}
		
		/// <summary>
		/// Gets or sets the name of the method or stored procedure that the data source control invokes
		/// to retrieve data; used when ExecuteSelect is called.
		/// </summary>
		public ThoiKhoaBieuSelectMethod SelectMethod
		{
			get
			{
				// GetAll is the fallback until a value has been stored, such as on the first
				// request.
				ThoiKhoaBieuSelectMethod selectMethod = ThoiKhoaBieuSelectMethod.GetAll;
				object method = ViewState["SelectMethod"];
				if ( method != null )
				{
					selectMethod = (ThoiKhoaBieuSelectMethod)method;
				}
				return selectMethod;
			}
			// Kept in ViewState so the chosen method survives postbacks.
			set { ViewState["SelectMethod"] = value; }
		}

		/// <summary>
		/// Returns a new instance of <see cref="ThoiKhoaBieuDataSourceView"/>.
		/// </summary>
		protected override BaseDataSourceView<ThoiKhoaBieu, ThoiKhoaBieuKey> GetNewDataSourceView()
		{
			return new ThoiKhoaBieuDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Creates a key to use to identify a cached query.
		/// </summary>
		/// <param name="startIndex">The startIndex parameter passed into the ExecuteSelect method.</param>
		/// <param name="pageSize">The pageSize parameter passed into the ExecuteSelect method.</param>
		/// <returns>A string that represents the pageIndex, pageSize, and SelectMethod.</returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// SelectMethod is part of the key so that two retrieval methods with the same paging
			// never share a cached result; for example, GetAll with startIndex 20 and pageSize 10
			// gives "GetAll:20:10".
			return String.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}//End Class
}//End Namespace
