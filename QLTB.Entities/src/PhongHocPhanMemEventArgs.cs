/*
 * Carries which PhongHocPhanMem column an entity event concerns, plus an optional value. Both are
 * set only by the constructors and are read-only afterwards.
 */
#region Using Directives
using System;

// QLTB namespace
using QLTB.Entities;
using QLTB.Entities.Validation;
#endregion

namespace QLTB.Entities
{
	///<summary>
	///	 The arguments used when raising <see cref="PhongHocPhanMem"/> Entity events.
	///</summary>
	public class PhongHocPhanMemEventArgs : EventArgs
	{
		private PhongHocPhanMemColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used.
		/// </summary>
		private object value;

		/// <summary>
		/// The constructor using the changed column.
		/// </summary>
		/// <param name="column">The column changed.</param>
		public PhongHocPhanMemEventArgs(PhongHocPhanMemColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// The constructor using the changed column and the new value.
		/// </summary>
		/// <param name="column">The column changed.</param>
		public PhongHocPhanMemEventArgs(PhongHocPhanMemColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// The column changed.
		/// </summary>
		public PhongHocPhanMemColumn Column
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
