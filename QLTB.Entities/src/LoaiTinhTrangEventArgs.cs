using System;

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the LoaiTinhTrang events.
	/// </summary>
	public class LoaiTinhTrangEventArgs : EventArgs
	{
		private LoaiTinhTrangColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="LoaiTinhTrangEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="LoaiTinhTrangColumn"/> to pass to the events.</param>
		/// <param name="value">The column's value: the old one while changing, the new one once changed.</param>
		public LoaiTinhTrangEventArgs(LoaiTinhTrangColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public LoaiTinhTrangColumn Column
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
