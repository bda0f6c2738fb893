using System;

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the ThoiKhoaBieu events.
	/// </summary>
	public class ThoiKhoaBieuEventArgs : EventArgs
	{
		private ThoiKhoaBieuColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="ThoiKhoaBieuEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="ThoiKhoaBieuColumn"/> to pass to the events.</param>
		/// <param name="value">The column's value: the old one while changing, the new one once changed.</param>
		public ThoiKhoaBieuEventArgs(ThoiKhoaBieuColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public ThoiKhoaBieuColumn Column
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
