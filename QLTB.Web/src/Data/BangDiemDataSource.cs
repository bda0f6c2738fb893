#region Using directives
using System.Web;
using System.Web.Security;
using System.ComponentModel;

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
	#region BangDiemDataSource class.
	/// <summary>
	/// Represents a strongly typed version of <see cref="BangDiem"/> class that can be used as an ASP.NET datasource control.
	/// </summary>
	[System.ComponentModel.Designer(typeof(BangDiemDataSourceDesigner))]
	public class BangDiemDataSource : ProviderDataSource<BangDiem, BangDiemKey>
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemDataSource"/> class.
		/// </summary>
		public BangDiemDataSource() : base(new BangDiemService())
		{
		}

		/// <summary>
		/// Gets the data component instance that is used as the data source.
		/// </summary>
		protected BangDiemDataSourceView BangDiemView
		{
			get { return View as BangDiemDataSourceView; }
		}
		
		/// <summary>
		/// Creates the DataSourceView object, which represents a view of the data for the provider component.
		/// </summary>
		/// <returns>Returns the <see cref="BangDiemDataSourceView"/> class instance.</returns>
		protected override BaseDataSourceView<BangDiem, BangDiemKey> GetNewDataSourceView()
		{
			return new BangDiemDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Gets or sets the method to use to get the list of entities for the ProviderDataSource.
		/// </summary>
		/// <value>One of the <see cref="BangDiemSelectMethod"/> enumeration values.</value>
		public BangDiemSelectMethod SelectMethod
		{
			get
			{
				// GetAll is the default when nothing has been stored in ViewState.
				BangDiemSelectMethod selectMethod = BangDiemSelectMethod.GetAll;
				object value = this.ViewState["SelectMethod"];
				if(value != null)
				{
					selectMethod = (BangDiemSelectMethod)value;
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
			// shared. For example GetAll on the first page of 25 gives "GetAll:0:25".
			return string.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}
	
	#endregion
}
