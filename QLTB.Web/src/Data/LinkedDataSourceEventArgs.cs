using System;
using System.Data;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Provides data for the linked DataSource events.
	/// </summary>
	public class LinkedDataSourceEventArgs : System.EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LinkedDataSourceEventArgs" /> class.
		/// </summary>
		/// <param name="entity">An <see cref="object"/> that encapsulates a row of data in a <see cref="DataTable"/>.</param>
		/// <param name="inputParameters">A dictionary containing individual parameter name-and-value pairs used during a data source operation.</param>
		/// <param name="index">The zero-based position of the current entity in the DataSource.</param>
		public LinkedDataSourceEventArgs(object entity, System.Collections.IDictionary inputParameters, int index)
		{
			// Nothing is validated. Entity and inputParameters may be null, and index is stored as
			// given. All three stay settable, so handlers can replace them.
			this.Entity = entity;
			this.InputParameters = inputParameters;
			this.Index = index;
		}
		
		/// <summary>
		/// Gets or sets the current entity.
		/// </summary>
		public object Entity { get; set; }

		/// <summary>
		/// Gets or sets a dictionary object containing individual parameter name-and-value pairs used during a data source operation.
		/// </summary>
		public System.Collections.IDictionary InputParameters { get; set; }

		/// <summary>
		/// Gets or sets the zero-based position of the current entity in the DataSource.
		/// </summary>
		public int Index { get; set; }
	}
} // end namespace
