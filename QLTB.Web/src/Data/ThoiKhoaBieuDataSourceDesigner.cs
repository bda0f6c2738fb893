#region Using Directives
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.Design;

using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;
using QLTB.Services;
#endregion


namespace QLTB.Web.Data
{
	/// <summary>
	/// Provides design-time support for the ThoiKhoaBieuDataSource class.
	/// </summary>
	/// <remarks>
	/// This component inherits from the <see cref="ProviderDataSourceDesigner{TEntity,TEntityKey}"/> class.
	/// </remarks>
	/// <seealso cref="ThoiKhoaBieuDataSource"/>
	/// <seealso cref="QLTB.Entities.ThoiKhoaBieu"/>
	/// <seealso cref="QLTB.Data.IThoiKhoaBieuProvider"/>
	public class ThoiKhoaBieuDataSourceDesigner : ProviderDataSourceDesigner<ThoiKhoaBieu, ThoiKhoaBieuKey>
	{
		/// <summary>
		/// Initializes a new instance of the ThoiKhoaBieuDataSourceDesigner class.
		/// </summary>
		public ThoiKhoaBieuDataSourceDesigner()
		{
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public ThoiKhoaBieuSelectMethod SelectMethod
		{
			// The getter reads the live control, but the setter goes through SetPropertyValue so
			// the designer host records the change.
			get {return ((ThoiKhoaBieuDataSource)DataSource).SelectMethod; }
			set
			{
				SetPropertyValue("SelectMethod", value);
			}
		}

	#region DataSourceDesigner overrides

		/// <summary>
		/// Gets a collection of DesignerActionListCollection objects used to create the SmartTag user interface
		/// that enables the user to configure the DataSource control at design time.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection Lists = new DesignerActionListCollection();
				// The SelectMethod list is added first, so it appears ahead of the base action
				// lists in the smart tag.
				Lists.Add(new ThoiKhoaBieuDataSourceActionList(this));
				Lists.AddRange(base.ActionLists);
				return Lists;
			}
		}

	#endregion
	}
}
