using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Services;
using QLTB.Data.Bases;
using QLTB.Web;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents the Business Logic Layer object for the ChiTietHoatDongSuaChua object.
	/// </summary>
	[DesignerAttribute(typeof(ChiTietHoatDongSuaChuaDataSourceDesigner))]
	public class ChiTietHoatDongSuaChuaDataSource : ProviderDataSource<ChiTietHoatDongSuaChua, ChiTietHoatDongSuaChuaKey>
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="ChiTietHoatDongSuaChuaDataSource"/> class.
		/// </summary>
		public ChiTietHoatDongSuaChuaDataSource() : base(new ChiTietHoatDongSuaChuaService())
		{}
		
		/// <summary>
		/// Gets the provider data source view.
		/// </summary>
		/// <value>The provider data source view.</value>
		protected ChiTietHoatDongSuaChuaDataSourceView ChiTietHoatDongSuaChuaView
		{
			get {return View as ChiTietHoatDongSuaChuaDataSourceView;}
		}


		/// <summary>
		/// Gets or sets the select method.
		/// </summary>
		/// <value>The select method.</value>
		public ChiTietHoatDongSuaChuaSelectMethod SelectMethod
		{
			get 
			{
				// With nothing saved in view state, the control falls back to GetAll, and the
				// chosen value is kept across postbacks.
				ChiTietHoatDongSuaChuaSelectMethod selectMethod = ChiTietHoatDongSuaChuaSelectMethod.GetAll;
				Object o = ViewState["SelectMethod"];
				if ( o != null)
					selectMethod = (ChiTietHoatDongSuaChuaSelectMethod) o; 

				return selectMethod;
			}
			set
			{
				ViewState["SelectMethod"] = value;		
			}
		}

		/// <summary>
		/// Creates the instance of <see cref="QLTB.Web.Data.ChiTietHoatDongSuaChuaDataSourceView"/> class using the default view name.
		/// </summary>
		/// <returns>Returns a new ChiTietHoatDongSuaChuaDataSourceView object.</returns>
		protected override BaseDataSourceView<ChiTietHoatDongSuaChua, ChiTietHoatDongSuaChuaKey> GetNewDataSourceView()
		{
			return new ChiTietHoatDongSuaChuaDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Returns the data hash key.
		/// </summary>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The key holds only the select method and the paging window, so any filters or
			// parameter values are not part of the cache identity.
			return string.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}
	
	/// <summary>
	/// Supports the design-time user interface (UI) in Microsoft Visual Studio for the ChiTietHoatDongSuaChuaDataSource control.
	/// </summary>
	class ChiTietHoatDongSuaChuaDataSourceActionList : DesignerActionList
	{
		ChiTietHoatDongSuaChuaDataSourceDesigner _designer;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChiTietHoatDongSuaChuaDataSourceActionList"/> class.
		/// </summary>
		/// <param name="designer">The associated designer.</param>
		public ChiTietHoatDongSuaChuaDataSourceActionList(ChiTietHoatDongSuaChuaDataSourceDesigner designer) : base(designer.Component)
		{ 
			// The designer is kept so that property reads and writes made in the action panel go
			// through its SetPropertyValue and are recorded.
			_designer = designer; 
		}

		public ChiTietHoatDongSuaChuaSelectMethod SelectMethod
		{
			get { return _designer.SelectMethod; }
			set { _designer.SelectMethod = value; }
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
            // "SelectMethod" must match the property name on this class exactly, because the
            // designer binds to it by reflection.
            return new DesignerActionItemCollection { new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods") };
  		}
	}
}
