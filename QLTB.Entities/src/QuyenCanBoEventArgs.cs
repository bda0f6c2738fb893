/*
 * Carries the column and, optionally, the value reported by the QuyenCanBo ColumnChanging and
 * ColumnChanged events. OnColumnChanging passes the old value and OnColumnChanged passes the new
 * one.
 */
#region Using Directives
using System;
using System.Xml.Serialization;

using QLTB.Entities;
using QLTB.Entities.Validation;
#endregion

namespace QLTB.Entities
{	
	#region QuyenCanBoEventArgs
	public class QuyenCanBoEventArgs : EventArgs
	{
		private QuyenCanBoColumn column;
		
		private object value;

		#region Constructors

		/// <summary>
		/// Value stays null here; the one-argument OnColumnChanging and OnColumnChanged overloads
		/// report changes this way.
		/// </summary>
		public QuyenCanBoEventArgs(QuyenCanBoColumn column)
		{
			this.column = column;
		}

		public QuyenCanBoEventArgs(QuyenCanBoColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion

		#region Public Properties

		public QuyenCanBoColumn Column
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
