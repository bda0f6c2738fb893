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
	/// <seealso cref="QuyenCanBoDataSourceDesigner"/>
	/// <seealso cref="QLTB.Entities.QuyenCanBo"/>
	/// <seealso cref="QLTB.Data.IQuyenCanBoProvider"/>
	[Designer(typeof(QuyenCanBoDataSourceDesigner))]
	public class QuyenCanBoDataSource : ProviderDataSource<QuyenCanBo, QuyenCanBoKey>
	{
	
	#region Declarations
		
	#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the QuyenCanBoDataSource class.
		/// </summary>
		public QuyenCanBoDataSource() : base(new QuyenCanBoService())
		{
		}
		
		#endregion Constructors
		
		#region Properties
		
		/// <summary>
		/// Provides access to the strongly typed View for the DataSource.
		/// </summary>
		protected QuyenCanBoDataSourceView QuyenCanBoView
		{
			// Returns null when the base View is not a QuyenCanBoDataSourceView.
			get {return View as QuyenCanBoDataSourceView;}
		}		

		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public QuyenCanBoSelectMethod SelectMethod
		{
			get
			{
				// GetAll is the default when ViewState holds no value.
				QuyenCanBoSelectMethod selectMethod = QuyenCanBoSelectMethod.GetAll;
				object method = ViewState["SelectMethod"];
				if ( method != null )
				{
					// The stored value must be of this enum type, or the unboxing cast throws.
					selectMethod = (QuyenCanBoSelectMethod) method;
				}
				return selectMethod;
			}
			set
			{
				// Kept in ViewState so the choice survives postbacks and feeds CacheHashKey.
				ViewState["SelectMethod"] = value;
			}
		}
		#endregion Properties
		
		#region Methods
		/// <summary>
		/// Creates a new <see cref="QuyenCanBoDataSourceView"/> object for the datasource.
		/// </summary>
		/// <returns>An instance of the QuyenCanBoDataSourceView class.</returns>
		protected override BaseDataSourceView<QuyenCanBo, QuyenCanBoKey> GetNewDataSourceView()
		{
			// The view reads SelectMethod back through this owner.
			return new QuyenCanBoDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Gets a unique key for the current selection parameters.
		/// </summary>
		/// <returns>A string representing a unique key for the current query.</returns>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The key holds only the method and the page window, for example "GetAll:0:10";
			// parameter values such as MaQuyen are left out.
			return String.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
		#endregion Methods
	}
}
