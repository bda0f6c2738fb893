/*
 * Carries the NguoiDung column that a ColumnChanging or ColumnChanged event concerns, plus an
 * optional value. NguoiDungBase setters pass the old value when changing and the new value after
 * the change.
 */
#region Using Directives
using System;

using QLTB.Entities;

#endregion

namespace QLTB.Entities
{
	///<summary>
	///	 The arguments used when raising <see cref="NguoiDung"/> Entity events.
	///</summary>
	public class NguoiDungEventArgs : EventArgs
	{
		NguoiDungColumn column;
		/// <summary>
		/// Null when the single-argument constructor is used, as it is by OnColumnChanging(column).
		/// </summary>
		object value;

		/// <summary>
		/// The constructor using the changed column.
		/// </summary>
		/// <param name="column">The column changed.</param>
		public NguoiDungEventArgs(NguoiDungColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// The constructor using the changed column and the new value.
		/// </summary>
		/// <param name="column">The column changed.</param>
		public NguoiDungEventArgs(NguoiDungColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// The column changed.
		/// </summary>
		public NguoiDungColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// The new value.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}

	}//End Class
}//End Namespace
