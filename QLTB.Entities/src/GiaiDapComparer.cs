/*
 * Orders GiaiDap records by one chosen column: each Compare call builds a property comparer from
 * the column's name and hands both records to it. Equals treats a compare result of zero as equal.
 */
#region Using Directives

using System.Collections;
using System.Collections.Generic;

using QLTB.Entities;
using QLTB.Entities.Validation;

#endregion

namespace QLTB.Entities
{
	#region GiaiDapComparer Class
	/// <summary>
	/// GiaiDapComparer Class
	/// </summary>
	public class GiaiDapComparer : IComparer<GiaiDap>
	{
		#region Variable Declarations
		
		/// <summary>
		/// Left at the enum's default value when the parameterless constructor is used, and can be
		/// changed later through WhichComparison.
		/// </summary>
		private GiaiDapColumn whichComparison;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapComparer"/> class.
		/// </summary>
		public GiaiDapComparer()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public GiaiDapComparer(GiaiDapColumn column)
		{
			whichComparison = column;
		}
		#endregion
		#region IComparer<GiaiDap> Members
		/// <summary>
		/// Equals 
		/// </summary>
		/// <param name="a">The a.</param>
		/// <param name="b">The b.</param>
		/// <returns>bool</returns>
		public bool Equals(GiaiDap a, GiaiDap b)
		{
			// Two records count as equal when they compare as zero on the chosen column, even if
			// their other fields differ.
			return Compare(a, b) == 0;
		}
		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>int</returns>
		public int GetHashCode(GiaiDap entity)
		{
			// Delegates to the entity's own hash, which covers all four fields whatever the chosen
			// column.
			return entity.GetHashCode();
		}
		/// <summary>
		/// IComparer<GiaiDap> implementation
		/// </summary>
		/// <param name="a">a GiaiDap</param>
		/// <param name="b">a GiaiDap</param>
		/// <returns></returns>
		public int Compare(GiaiDap a, GiaiDap b)
		{
			// The enum name serves as the property name, so GiaiDapColumn.NoiDung becomes NoiDung;
			// a new comparer is made on every call, so a change to WhichComparison takes effect at
			// once.
			EntityPropertyComparer theComparer = new EntityPropertyComparer(whichComparison.ToString());
			return theComparer.Compare(a, b);
		}
		#endregion
		#region Public Properties
		
		/// <summary>
		/// WhichComparison
		/// </summary>
		public GiaiDapColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
		#endregion
	}

	#endregion
}
