#region Using Directives
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;

using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Web.Configuration;

using QLTB.Data;
using QLTB.Entities;
using QLTB.Services;
using QLTB.Web.Data;
#endregion

namespace QLTB.Web.Data
{
	#region PhanMemDataSourceDesigner

	/// <summary>
	/// Supports the Visual Studio designer infrastructure for the DataSource control PhanMemDataSource.
	/// </summary>
	public class PhanMemDataSourceDesigner : ProviderDataSourceDesigner<PhanMem, PhanMemKey>
	{
		#region Properties
	
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public PhanMemSelectMethod SelectMethod
		{
			// Reads come straight from the control, while writes go through SetPropertyValue
			// instead of assigning the control's property directly.
			get { return ((PhanMemDataSource)DataSource).SelectMethod; }
			set { SetPropertyValue("SelectMethod", value); }
		}
		#endregion

		#region DesignerActionListCollection
		
		/// <summary>
		/// Gets the collection of <see cref="System.ComponentModel.Design.DesignerActionList"/> objects used to create the smart tasks panel for a designer.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				// Added before the base lists, so the Select Method entry appears ahead of the
				// inherited actions.
				actionLists.Add(new PhanMemDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
		#endregion
	}
	#endregion

	#region PhanMemDataSourceActionList
		
	/// <summary>
	/// Supports the PhanMemDataSourceDesigner class.
	/// </summary>
	internal class PhanMemDataSourceActionList : DesignerActionList
	{
		private PhanMemDataSourceDesigner _designer;

		/// <summary>
		/// Initializes a new instance of the <see cref="PhanMemDataSourceActionList"/> class.
		/// </summary>
		/// <param name="designer">The designer.</param>
		public PhanMemDataSourceActionList(PhanMemDataSourceDesigner designer) : base(designer.Component)
		{
			// Keeps the designer, so reads and writes of SelectMethod are routed through it.
			_designer = designer;
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public PhanMemSelectMethod SelectMethod
		{
			get { return _designer.SelectMethod; }
			set { _designer.SelectMethod = value; }
		}
		
		/// <summary>
		/// Returns the collection of <see cref="T:DesignerActionItem"/> objects contained in the list.
		/// </summary>
		/// <returns>A <see cref="T:DesignerActionItem"/> array that contains the items in this list.</returns>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();

			// Define static section header entries.
			items.Add(new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods"));

			return items;
		}
	}
	#endregion
}
