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
	#region NguoiDungDataSourceDesigner class.
	/// <summary>
	/// Supports the QLTB.Web.Data.NguoiDungDataSource control and provides 
	/// an interface for data-bound controls to perform data operations with <see cref="QLTB.Entities.NguoiDung"/> data. 
	/// </summary> 
	public class NguoiDungDataSourceDesigner : ProviderDataSourceDesigner<NguoiDung, NguoiDungKey>
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungDataSourceDesigner"/> class.
		/// </summary>
		public NguoiDungDataSourceDesigner()
		{
		}
		
		/// <summary>
		/// Gets or sets an enum indicating the method used to select data.
		/// </summary>
		/// <value>The Select Method.</value>
		public NguoiDungSelectMethod SelectMethod
		{
			// The getter reads the live control, while the setter goes through SetPropertyValue so
			// the designer records the change.
			get {return ((NguoiDungDataSource) DataSource).SelectMethod; }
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
				// The custom list comes first so the Select Method item shows above the base
				// actions.
				actions.Add(new NguoiDungDataSourceActionList(this));
				actions.AddRange(base.ActionLists);
				return actions;
			}
		}
	}
	
	/// <summary>
	/// Supports a simple design-time action list for the NguoiDungDataSource.
	/// </summary>
	internal class NguoiDungDataSourceActionList : DesignerActionList
	{
		private NguoiDungDataSourceDesigner _designer;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="designer">A NguoiDungDataSourceDesigner instance.</param>
		public NguoiDungDataSourceActionList(NguoiDungDataSourceDesigner designer) : base(designer.Component)
		{
			_designer = designer;
		}

		/// <summary>
		/// Gets or sets an enum indicating the method used to select data.
		/// </summary>
		/// <value>The Select Method.</value>
		public NguoiDungSelectMethod SelectMethod
		{
			// Passes through to the designer so edits from the smart tag follow the designer's
			// change path.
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
