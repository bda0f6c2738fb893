using System;

namespace QLTB.Entities
{
	/// <summary>
	/// Provides data for the HoatDongSuaChua events.
	/// </summary>
	public class HoatDongSuaChuaEventArgs : EventArgs
	{
		private HoatDongSuaChuaColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="HoatDongSuaChuaEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="HoatDongSuaChuaColumn"/> to pass to the events.</param>
		/// <param name="value">The column's value: the old one while changing, the new one once changed.</param>
		public HoatDongSuaChuaEventArgs(HoatDongSuaChuaColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		public HoatDongSuaChuaColumn Column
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
