/*
 * Orders and matches PhongHocPhanMem records by the value of one chosen column. Compare builds an
 * EntityPropertyComparer from the column's enum name on every call and returns that comparer's
 * result. Equals counts a zero result as a match. The column comes from the constructor or the
 * WhichComparison property. The parameterless constructor leaves it at the enum's default value.
 */
#region Using Directives
using System.Collections;
using System.Collections.Generic;

// QLTB namespace
using QLTB.Entities;
#endregion

namespace QLTB.Entities
{
	/// <summary>
	///		A Comparer selecting records with values from a single column.
	/// </summary>
	public class PhongHocPhanMemComparer :  IComparer<PhongHocPhanMem> 
	{
		/// <summary>
		/// Read on every Compare call, so changing WhichComparison affects all later comparisons
		/// made by this instance.
		/// </summary>
		private PhongHocPhanMemColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhongHocPhanMemComparer"/> class.
		/// </summary>
		public PhongHocPhanMemComparer()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhongHocPhanMemComparer"/> class.
		/// </summary>
		public PhongHocPhanMemComparer(PhongHocPhanMemColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// To determine whether two objects are considered equal.
		/// </summary>		
		/// <param name="a"></param>
		/// <param name="b"></param>
		public bool Equals(PhongHocPhanMem a,PhongHocPhanMem b)
		{
			return (this.Compare(a,b)==0);
		}
		
		/// <summary>
		/// Returns a hash code for the instance.
		/// </summary>
		/// <returns>A hash code for the entity.</returns>
		public int GetHashCode(PhongHocPhanMem entity)
		{
			// Uses the entity's own hash code whatever column is selected. A null entity throws
			// NullReferenceException.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// To determine the relative ordering of two entities
		/// by the value of the selected column.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns>Less than zero if a is less than b, zero if a
		/// equals b, and greater than zero if a is greater than b </returns>
		public int Compare(PhongHocPhanMem a, PhongHocPhanMem b)
		{
			// The enum member's name is passed as the property name, so each column member must be
			// spelled exactly like the entity property it sorts on. A fresh comparer is built on
			// each call.
			EntityPropertyComparer pc = new EntityPropertyComparer(whichComparison.ToString());
			
			return pc.Compare(a, b);
		}
	
		/// <summary>
		/// The comparison enum.
		/// </summary>
		public PhongHocPhanMemColumn WhichComparison
		{
			get{ return this.whichComparison; }
			set{ this.whichComparison = value; }
		}
	}//End Comparer
}
