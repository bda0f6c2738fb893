using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Security.Permissions;

using QLTB.Entities;
using QLTB.Services;
using QLTB.Data;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents a container that exposes a list of objects that can be bound to a data-bound control, and
	/// supports sorting and paging. 
	/// </summary>
	/// <remarks>
	/// This component inherits from the <see cref="ProviderDataSource{TEntity,TEntityKey}"/> base class.
	/// </remarks>
	/// <seealso cref="ThoiKhoaBieuDataSourceDesigner"/>
	/// <seealso cref="QLTB.Entities.ThoiKhoaBieu"/>
	/// <seealso cref="QLTB.Data.IThoiKhoaBieuProvider"/>
	[Designer(typeof(ThoiKhoaBieuDataSourceDesigner))]
	public partial class ThoiKhoaBieuDataSource : ProviderDataSource<ThoiKhoaBieu, ThoiKhoaBieuKey>
	{
	
	#region Declarations
		
	#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the ThoiKhoaBieuDataSource class.
		/// </summary>
		public ThoiKhoaBieuDataSource() : base(new ThoiKhoaBieuService())
		{
		}
		
		#endregion Constructors
		
		#region Properties
		
		/// <summary>
		/// Provides access to the strongly typed View for the DataSource.
		/// </summary>
		protected ThoiKhoaBieuDataSourceView ThoiKhoaBieuView
		{
			// Returns null when the base View is not a ThoiKhoaBieuDataSourceView, so callers must
			// check before use.
			get {return View as ThoiKhoaBieuDataSourceView;}
		}		

		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public ThoiKhoaBieuSelectMethod SelectMethod
		{
			get
			{
				// GetAll is the default when nothing has been stored in ViewState, so a control
				// declared without SelectMethod pages through every record.
				ThoiKhoaBieuSelectMethod selectMethod = ThoiKhoaBieuSelectMethod.GetAll;
				object method = ViewState["SelectMethod"];
				if ( method != null )
				{
					// The stored value is unboxed straight to the enum, so only values of this
					// enum type may be placed under this ViewState key.
					selectMethod = (ThoiKhoaBieuSelectMethod) method;
				}
				return selectMethod;
			}
			set
			{
				// Kept in ViewState so the chosen method survives postbacks and takes part in
				// CacheHashKey.
				ViewState["SelectMethod"] = value;
			}
		}
		#endregion Properties
		
		#region Methods
		/// <summary>
		/// Creates a new <see cref="ThoiKhoaBieuDataSourceView"/> object for the datasource.
		/// </summary>
		/// <returns>An instance of the ThoiKhoaBieuDataSourceView class.</returns>
		protected override BaseDataSourceView<ThoiKhoaBieu, ThoiKhoaBieuKey> GetNewDataSourceView()
		{
			// The view is built against this control, and its SelectMethod reads back through the
			// owner, so both always agree.
			return new ThoiKhoaBieuDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Gets a unique key for the current selection parameters.
		/// </summary>
		/// <returns>A string representing a unique key for the current query.</returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The key holds only the method and the page window, for example "GetPaged:20:10";
			// parameter values such as MaPhong are not part of it.
			return String.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
		#endregion Methods
	}
}
