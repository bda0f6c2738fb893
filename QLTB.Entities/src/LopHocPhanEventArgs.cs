using System;

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the LopHocPhan events.
	/// </summary>
	public class LopHocPhanEventArgs : EventArgs
	{
		private LopHocPhanColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="LopHocPhanEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="LopHocPhanColumn"/> to pass to the events.</param>
		/// <param name="value">The column's value: the old one while changing, the new one once changed.</param>
		public LopHocPhanEventArgs(LopHocPhanColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public LopHocPhanColumn Column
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
