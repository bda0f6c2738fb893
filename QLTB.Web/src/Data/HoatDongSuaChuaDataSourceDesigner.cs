#region Using directives
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using QLTB.Services;   
using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
using BLL = QLTB.Services;
using Entities = QLTB.Entities;
#endregion


namespace QLTB.Web.Data
{
	#region HoatDongSuaChuaDataSourceDesigner class.
	/// <summary>
	/// Supports the QLTB.Web.Data.HoatDongSuaChuaDataSource control and provides 
	/// an interface for data-bound controls to perform data operations with <see cref="QLTB.Entities.HoatDongSuaChua"/> data. 
	/// </summary> 
	public class HoatDongSuaChuaDataSourceDesigner : ProviderDataSourceDesigner<HoatDongSuaChua, HoatDongSuaChuaKey>
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="HoatDongSuaChuaDataSourceDesigner"/> class.
		/// </summary>
		public HoatDongSuaChuaDataSourceDesigner()
		{
		}
		
		/// <summary>
		/// Gets or sets an enum indicating the method used to select data.
		/// </summary>
		/// <value>The Select Method.</value>
		public HoatDongSuaChuaSelectMethod SelectMethod
		{
			// The getter reads the live control, while the setter goes through SetPropertyValue so
			// the designer records the change.
			get {return ((HoatDongSuaChuaDataSource) DataSource).SelectMethod; }
			set { SetPropertyValue("SelectMethod", value); }
		}

		/// <summary>
		/// Gets the list of action items.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actions = new DesignerActionListCollection();
				// The custom list is added before the base actions, so Select Method shows first.
				actions.Add(new HoatDongSuaChuaDataSourceActionList(this));
				actions.AddRange(base.ActionLists);
				return actions;
			}
		}
	}
	
	/// <summary>
	/// Supports a simple design-time action list for the HoatDongSuaChuaDataSource.
	/// </summary>
	internal class HoatDongSuaChuaDataSourceActionList : DesignerActionList
	{
		private HoatDongSuaChuaDataSourceDesigner _designer;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="designer">A HoatDongSuaChuaDataSourceDesigner instance.</param>
		public HoatDongSuaChuaDataSourceActionList(HoatDongSuaChuaDataSourceDesigner designer) : base(designer.Component)
		{
			_designer = designer;
		}

		/// <summary>
		/// Gets or sets an enum indicating the method used to select data.
		/// </summary>
		/// <value>The Select Method.</value>
		public HoatDongSuaChuaSelectMethod SelectMethod
		{
			// Delegates to the designer so smart-tag edits share the designer's change path.
			get { return _designer.SelectMethod; }
			set { _designer.SelectMethod = value; }
		}

		/// <summary>
		/// Gets the sorted action list.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			// The first argument must match the SelectMethod property name on this class, or the
			// item cannot bind.
			items.Add(new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods"));
			return items;
		}
	}
	#endregion
}
