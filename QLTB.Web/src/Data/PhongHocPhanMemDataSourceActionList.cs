using System.ComponentModel.Design;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Supports the smart tasks capabilities for the <see cref="PhongHocPhanMemDataSourceDesigner"/> class.
	/// </summary>
	internal class PhongHocPhanMemDataSourceActionList : DesignerActionList
	{
		/// <summary>
		/// Holds no select-method state of its own; reads and writes go to this designer.
		/// </summary>
		private PhongHocPhanMemDataSourceDesigner _designer;

		/// <summary>
		/// Constructs a new PhongHocPhanMemDataSourceActionList object.
		/// </summary>
		/// <param name="designer">An instance of the <see cref="PhongHocPhanMemDataSourceDesigner"/> class.</param>
		public PhongHocPhanMemDataSourceActionList(PhongHocPhanMemDataSourceDesigner designer) : base(designer.Component)
		{
			// The designer's component is also passed to the base constructor, so the smart-task
			// panel is tied to the same control.
			this._designer = designer;
		}
		
		/// <summary>
		/// Select method to use.
		/// </summary>
		public PhongHocPhanMemSelectMethod SelectMethod
		{
			get { return _designer.SelectMethod; }
			set { _designer.SelectMethod = value; }
		}

		/// <summary>
		/// Provides the items to the ASP.Net Page designer.
		/// </summary>
		/// <returns>A collection of <see cref="DesignerActionItem"/> objects.</returns>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			// The member name must stay equal to the SelectMethod property name, because the panel
			// finds the property by this string.
			items.Add(new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods"));
			return items;		
		}
	}
}
