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
	/// Provides design-time support for the QuyenCanBoDataSource class.
	/// </summary>
	/// <remarks>
	/// This component inherits from the <see cref="ProviderDataSourceDesigner{TEntity,TEntityKey}"/> class.
	/// </remarks>
	/// <seealso cref="QuyenCanBoDataSource"/>
	/// <seealso cref="QLTB.Entities.QuyenCanBo"/>
	/// <seealso cref="QLTB.Data.IQuyenCanBoProvider"/>
	public class QuyenCanBoDataSourceDesigner : ProviderDataSourceDesigner<QuyenCanBo, QuyenCanBoKey>
	{
		/// <summary>
		/// Initializes a new instance of the QuyenCanBoDataSourceDesigner class.
		/// </summary>
		public QuyenCanBoDataSourceDesigner()
		{
		}
		
		/// <summary>
		/// Gets or sets the SelectMethod property.
		/// </summary>
		public QuyenCanBoSelectMethod SelectMethod
		{
			// The getter reads the live control, and the setter goes through the designer host.
			get {return ((QuyenCanBoDataSource)DataSource).SelectMethod; }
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
				// The custom list comes before the base action lists.
				Lists.Add(new QuyenCanBoDataSourceActionList(this));
				Lists.AddRange(base.ActionLists);
				return Lists;
			}
		}

	#endregion
	}
}
