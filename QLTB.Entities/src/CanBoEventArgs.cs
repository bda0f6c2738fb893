/*
 * Carries the column and, optionally, the value that a CanBo column-change event reports. Handlers
 * read both through read-only properties that are set once in the constructors.
 */
#region Using Directives
using System;
using System.Xml.Serialization;

using QLTB.Entities;
using QLTB.Entities.Validation;
#endregion

namespace QLTB.Entities
{
	#region CanBoEventArgs
	public class CanBoEventArgs : EventArgs
	{
		private CanBoColumn column;
		
		private object value;

		#region Constructors

		/// <summary>
		/// Value stays null when only the column is given.
		/// </summary>
		public CanBoEventArgs(CanBoColumn column)
		{
			this.column = column;
		}

		public CanBoEventArgs(CanBoColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion

		#region Public Properties

		public CanBoColumn Column
		{
			get {return this.column;}
		}
		
		public object Value
		{
			get {return this.value;}
		}
		#endregion

	} // end class
	#endregion
} // end namespace
