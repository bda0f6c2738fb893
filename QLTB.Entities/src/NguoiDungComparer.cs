/*
 * Sorts or matches NguoiDung records on one selected column. Each Compare call hands the column's
 * enum name to a new EntityPropertyComparer and returns its result. Equals reports a match when
 * that result is zero. GetHashCode ignores the column and uses the entity's own hash.
 */
#region Using Directives
using System.Collections;
using System.Collections.Generic;

using QLTB.Entities;
#endregion

namespace QLTB.Entities
{
	/// <summary>
	///		A Comparer selecting records with values from a single column.
	/// </summary>
	public class NguoiDungComparer :  IComparer<NguoiDung> 
	{
		/// <summary>
		/// Set by the constructor or WhichComparison. It keeps the enum's default value when the
		/// parameterless constructor is used.
		/// </summary>
		private NguoiDungColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungComparer"/> class.
		/// </summary>
		public NguoiDungComparer()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDungComparer"/> class.
		/// </summary>
		public NguoiDungComparer(NguoiDungColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// To determine whether two objects are considered equal.
		/// </summary>		
		/// <param name="a"></param>
		/// <param name="b"></param>
		public  bool Equals(NguoiDung a,NguoiDung b)
		{
			return (this.Compare(a,b) == 0);
		}
		
		/// <summary>
		/// Returns a hash code for the instance.
		/// </summary>
		/// <returns>A hash code for the entity.</returns>
		public  int GetHashCode(NguoiDung entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// To determine the relative ordering of two entities
		/// by the value of the selected column.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns>Less than zero if a is less than b, zero if a
		/// equals b, and greater than zero if a is greater than b 
		/// </returns>
		public  int Compare(NguoiDung a, NguoiDung b)
		{
			// The enum member's name must match the NguoiDung property to compare, such as a
			// member named HoTen comparing the HoTen property.
			EntityPropertyComparer pc = new EntityPropertyComparer(whichComparison.ToString());
			
			return pc.Compare(a, b);
		}
	
		/// <summary>
		/// The comparison enum.
		/// </summary>
		public NguoiDungColumn WhichComparison
		{
			get{ return this.whichComparison; }
			set{ this.whichComparison = value; }
		}
	}//End Comparer
}
