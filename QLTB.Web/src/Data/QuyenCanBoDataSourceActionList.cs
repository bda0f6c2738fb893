#region Using Directives
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web.UI.Design;
#endregion


namespace QLTB.Web.Data
{
	/// <summary>
	/// Supports the design-time user interface (UI) for the QuyenCanBoDataSource Web control.
	/// Enables the user to configure the control by using a smart tag.
	/// </summary>
	internal class QuyenCanBoDataSourceActionList : DesignerActionList
	{
		#region Private Members
		QuyenCanBoDataSourceDesigner _designer;
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="designer"></param>
		public QuyenCanBoDataSourceActionList(QuyenCanBoDataSourceDesigner designer) : base(designer.Component)
		{
			// Kept so the smart tag goes through the designer.
			_designer = designer;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the QuyenCanBoDataSource SelectMethod.
		/// </summary>
		public QuyenCanBoSelectMethod SelectMethod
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
			// "SelectMethod" must match this class's property name.
			items.Add(new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods"));
			return items;
		}

		#endregion
	}
}
