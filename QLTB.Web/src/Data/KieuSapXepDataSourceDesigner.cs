using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Services;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Supports the KieuSapXepDataSource control and provides an interface for data-bound controls to perform data operations with  
	/// such as retrieving, inserting, updating, and deleting data using the <see cref="QLTB.Entities.KieuSapXep"/> object.
	/// </summary>
    public class KieuSapXepDataSourceDesigner : ProviderDataSourceDesigner<KieuSapXep, KieuSapXepKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXepDataSourceDesigner"/> class.
		/// </summary>
		public KieuSapXepDataSourceDesigner()
		{
		}

		/// <summary>
		/// Gets or sets the method or technique used to get and work with  
		/// using the <see cref="QLTB.Entities.KieuSapXep"/> object.
		/// </summary>
		public KieuSapXepSelectMethod SelectMethod
		{
			// Reads straight from the control. The cast throws if DataSource is not a
			// KieuSapXepDataSource.
			get { return ((KieuSapXepDataSource)DataSource).SelectMethod; }
			// Goes through SetPropertyValue rather than assigning the control directly, so the
			// change takes the designer's property path.
			set { SetPropertyValue("SelectMethod", value); }
		}

		/// <summary>
		/// Gets the design-time action lists supported by the component associated with the designer.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				// Added before the base lists so Select Method appears first in the smart-tag
				// panel.
				actionLists.Add(new KieuSapXepDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}
	
	/// <summary>
	/// Smart-tag list that forwards SelectMethod to the designer. Its setter therefore also goes
	/// through SetPropertyValue.
	/// </summary>
	internal class KieuSapXepDataSourceActionList : DesignerActionList
	{
		private KieuSapXepDataSourceDesigner _designer;

		public KieuSapXepDataSourceActionList(KieuSapXepDataSourceDesigner designer) : base(designer.Component)
		{
			_designer = designer;
		} 

		public KieuSapXepSelectMethod SelectMethod 
		{ 
			get {return _designer.SelectMethod;}
			set {_designer.SelectMethod = value;}
		} 
			
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			return new DesignerActionItemCollection {
			new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods")};
		}
	}
}
