#region Using Directives
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web.UI.Design;
#endregion


namespace QLTB.Web.Data
{
	/// <summary>
	/// Supports the design-time user interface (UI) for the ThoiKhoaBieuDataSource Web control.
	/// Enables the user to configure the control by using a smart tag.
	/// </summary>
	internal class ThoiKhoaBieuDataSourceActionList : DesignerActionList
	{
		#region Private Members
		ThoiKhoaBieuDataSourceDesigner _designer;
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="designer"></param>
		public ThoiKhoaBieuDataSourceActionList(ThoiKhoaBieuDataSourceDesigner designer) : base(designer.Component)
		{
			// Held so the smart tag reads and writes SelectMethod through the designer rather than
			// on the control itself.
			_designer = designer;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the ThoiKhoaBieuDataSource SelectMethod.
		/// </summary>
		public ThoiKhoaBieuSelectMethod SelectMethod
		{
			get { return _designer.SelectMethod; }
			set { _designer.SelectMethod = value; }
		}
		#endregion

		#region DesignerActionList Members	

		/// <summary>
		/// Returns the collection of DesignerActionItem objects contained in the list.
		/// </summary>
		/// <returns>A DesignerActionItem array that contains the items in this list.</returns>
		public override DesignerActionItemCollection GetSortedActionItems()
		{	
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			// The first argument must match the SelectMethod property name on this class, because
			// the smart tag binds to it by name.
			items.Add(new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods"));
			return items;
		}

		#endregion
	}
}
