using System.ComponentModel;
using System.ComponentModel.Design;

using QLTB.Entities;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Provides design-time support for a PhongHocPhanMem data source control: its select method
	/// in the smart tag.
	/// </summary>
	public class PhongHocPhanMemDataSourceDesigner : ProviderDataSourceDesigner<PhongHocPhanMem, PhongHocPhanMemKey>
	{
		/// <summary>The select method of the control.</summary>
		public PhongHocPhanMemSelectMethod SelectMethod
		{
			get { return (PhongHocPhanMemSelectMethod)TypeDescriptor.GetProperties(Component)["SelectMethod"].GetValue(Component); }
			set { SetPropertyValue("SelectMethod", value); }
		}

		/// <summary>The smart tag: the select method, then the base lists.</summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				actionLists.Add(new PhongHocPhanMemDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}
}
