#region Using directives

using System.ComponentModel;
using System.ComponentModel.Design;

using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;
using QLTB.Services;

#endregion

namespace QLTB.Web.Data
{
	/// <summary>
	/// Supports the smart tasks capabilities for the <see cref="CauHinhMailDataSourceDesigner"/> class.
	/// </summary>
	internal class CauHinhMailDataSourceActionList : DesignerActionList
	{
		/// <summary>
		/// Holds no select-method state of its own; reads and writes go to this designer.
		/// </summary>
		private CauHinhMailDataSourceDesigner _designer;

		/// <summary>
		/// Constructs a new CauHinhMailDataSourceActionList object.
		/// </summary>
		/// <param name="designer">An instance of the <see cref="CauHinhMailDataSourceDesigner"/> class.</param>
		public CauHinhMailDataSourceActionList(CauHinhMailDataSourceDesigner designer)
            : base(designer.Component)
		{
			this._designer = designer;
		}
		
		/// <summary>
		/// Select method to use.
		/// </summary>
		public CauHinhMailSelectMethod SelectMethod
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
