#region Using Directives

using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
#endregion

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the KieuSapXep events.
	/// </summary>
	public class KieuSapXepEventArgs : EventArgs
	{
		#region Variable Declarations

		private KieuSapXepColumn column;
		/// <summary>
		/// Null when the single-argument constructor is used.
		/// </summary>
		private object value;

		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXepEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="KieuSapXepColumn"/> to pass to the events.</param>
		public KieuSapXepEventArgs(KieuSapXepColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXepEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="KieuSapXepColumn"/> to pass to the events.</param>
		/// <param name="value">The <see cref="Object"/> to pass to the events.</param>
		public KieuSapXepEventArgs(KieuSapXepColumn column, object value)
		{
			this.column = column;
			// Whether this holds the old or the new value depends on the caller raising the event.
			this.value = value;
		}
		#endregion 

		#region Properties

		/// <summary>
		/// Gets the name of the column being changed.
		/// </summary>
		public KieuSapXepColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the new column value.
		/// </summary>
		public object Value
		{
			// Null when no value was given at construction.
			get { return value; }
		}
		#endregion	
	}
}
