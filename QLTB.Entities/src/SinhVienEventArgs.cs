using System;

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the SinhVien events.
	/// </summary>
	public class SinhVienEventArgs : EventArgs
	{
		private SinhVienColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="SinhVienEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="SinhVienColumn"/> to pass to the events.</param>
		/// <param name="value">The column's value: the old one while changing, the new one once changed.</param>
		public SinhVienEventArgs(SinhVienColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public SinhVienColumn Column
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
