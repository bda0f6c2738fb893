using System;
using System.ComponentModel;
using System.Web.UI.Design;

using QLTB.Entities;

namespace QLTB.Web.Data
{
	/// <summary>
	/// The Visual Studio designer of a <see cref="ProviderDataSource{TEntity,TKey}"/>; an
	/// XxxDataSourceDesigner adds the select method to the control's smart tag.
	/// </summary>
	public class ProviderDataSourceDesigner<TEntity, TKey> : DataSourceDesigner
		where TEntity : EntityBase, IEntityId<TKey>, new()
		where TKey : IEntityKey, new()
	{
		/// <summary>The data source control being designed.</summary>
		public ProviderDataSource<TEntity, TKey> DataSource
		{
			get { return (ProviderDataSource<TEntity, TKey>)Component; }
		}

		/// <summary>
		/// Sets a property of the control through its descriptor, so that the designer host records
		/// the change (undo, the markup), and tells the designer that the data source changed.
		/// </summary>
		protected void SetPropertyValue(string name, object value)
		{
			TypeDescriptor.GetProperties(Component)[name].SetValue(Component, value);
			OnDataSourceChanged(EventArgs.Empty);
		}
	}
}
