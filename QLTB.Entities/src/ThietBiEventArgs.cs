#region Using Directives

using System;


#endregion

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the ThietBi events.
	/// </summary>
	public class ThietBiEventArgs : EventArgs
	{
		#region Variable Declarations

		/// <summary>
		/// Set by both constructors; value stays null when only a column is given.
		/// </summary>
		private ThietBiColumn column;
		private object value;

		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="ThietBiColumn"/> to pass to the events.</param>
		public ThietBiEventArgs(ThietBiColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="ThietBiColumn"/> to pass to the events.</param>
		/// <param name="value">The <see cref="Object"/> to pass to the events.</param>
		public ThietBiEventArgs(ThietBiColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion 

		#region Properties
		
		/// <summary>
		/// Gets the name of the column being changed.
		/// </summary>
		public ThietBiColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the new column value.
		/// </summary>
		public object Value
		{
			// The setters pass the old value to ColumnChanging and the new value to ColumnChanged.
			get { return value; }
		}
		
		#endregion	
	}
}
