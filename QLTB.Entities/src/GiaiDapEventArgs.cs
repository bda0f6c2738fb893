/*
 * Carries which GiaiDap column is changing, together with a value; GiaiDapBase passes the old
 * value with ColumnChanging and the new value with ColumnChanged, and neither can be changed after
 * creation.
 */
#region Using Directives

using System;

using QLTB.Entities;
using QLTB.Entities.Validation;

#endregion

namespace QLTB.Entities
{
	#region GiaiDapEventArgs Class
	
	/// <summary>
	/// This class is used to communicate which value is being changed for the entity.
	/// </summary>
	public class GiaiDapEventArgs : EventArgs
	{
		#region Private Stuff

		private GiaiDapColumn column;
		/// <summary>
		/// Null when the one-argument constructor is used, and also null when events come from
		/// GiaiDapBase's one-argument OnColumnChanging and OnColumnChanged.
		/// </summary>
		private object value;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public GiaiDapEventArgs(GiaiDapColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public GiaiDapEventArgs(GiaiDapColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value></value>
		public GiaiDapColumn Column
		{
			get { return column;}
		}
		
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get { return value;}
		}
		#endregion
	}

	#endregion
}
