/*
 * Carries which PhanMem column is being changed, together with a value when one is supplied. Both
 * are fixed at construction and can only be read afterwards.
 */
#region Using Directives

using System;

using QLTB.Entities;
using QLTB.Entities.Validation;

#endregion

namespace QLTB.Entities
{
	#region PhanMemEventArgs Class
	
	/// <summary>
	/// This class is used to communicate which value is being changed for the entity.
	/// </summary>
	public class PhanMemEventArgs : EventArgs
	{
		#region Private Stuff
		
		/// <summary>
		/// Set by both constructors, so it is always the column given at creation.
		/// </summary>
		private PhanMemColumn column;
		/// <summary>
		/// Stays null when the one-argument constructor is used.
		/// </summary>
		private object value;
		#endregion
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhanMemEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public PhanMemEventArgs(PhanMemColumn column)
		{
			this.column = column;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="PhanMemEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public PhanMemEventArgs(PhanMemColumn column, object value)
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
		public PhanMemColumn Column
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
