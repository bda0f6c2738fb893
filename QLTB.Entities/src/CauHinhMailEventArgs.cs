using System;

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the CauHinhMail events.
	/// </summary>
	public class CauHinhMailEventArgs : EventArgs
	{
		private CauHinhMailColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="CauHinhMailEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="CauHinhMailColumn"/> to pass to the events.</param>
		/// <param name="value">The column's value: the old one while changing, the new one once changed.</param>
		public CauHinhMailEventArgs(CauHinhMailColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public CauHinhMailColumn Column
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
