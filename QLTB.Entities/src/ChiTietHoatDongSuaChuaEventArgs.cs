using System;

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the ChiTietHoatDongSuaChua events.
	/// </summary>
	public class ChiTietHoatDongSuaChuaEventArgs : EventArgs
	{
		private ChiTietHoatDongSuaChuaColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChiTietHoatDongSuaChuaEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="ChiTietHoatDongSuaChuaColumn"/> to pass to the events.</param>
		/// <param name="value">The column's value: the old one while changing, the new one once changed.</param>
		public ChiTietHoatDongSuaChuaEventArgs(ChiTietHoatDongSuaChuaColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public ChiTietHoatDongSuaChuaColumn Column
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
