using System;

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the LienHe events.
	/// </summary>
	public class LienHeEventArgs : EventArgs
	{
		private LienHeColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="LienHeEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="LienHeColumn"/> to pass to the events.</param>
		/// <param name="value">The column's value: the old one while changing, the new one once changed.</param>
		public LienHeEventArgs(LienHeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public LienHeColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the column's value.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
}
