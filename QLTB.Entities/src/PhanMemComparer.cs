/*
 * Orders PhanMem records by one chosen column: each Compare call builds a property comparer from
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
	#region PhanMemComparer Class
	/// <summary>
	/// PhanMemComparer Class
	/// </summary>
	public class PhanMemComparer : IComparer<PhanMem>
	{
		#region Variable Declarations
		
		/// <summary>
		/// Left at the enum's default value when the parameterless constructor is used, and can be
		/// changed later through WhichComparison.
		/// </summary>
		private PhanMemColumn whichComparison;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PhanMemComparer"/> class.
		/// </summary>
		public PhanMemComparer()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="PhanMemComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public PhanMemComparer(PhanMemColumn column)
		{
			whichComparison = column;
		}
		#endregion
		#region IComparer<PhanMem> Members
		/// <summary>
		/// Equals 
		/// </summary>
		/// <param name="a">The a.</param>
		/// <param name="b">The b.</param>
		/// <returns>bool</returns>
		public bool Equals(PhanMem a, PhanMem b)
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
		public int GetHashCode(PhanMem entity)
		{
			// Delegates to the entity's own GetHashCode, whatever the chosen column.
			return entity.GetHashCode();
		}
		/// <summary>
		/// IComparer<PhanMem> implementation
		/// </summary>
		/// <param name="a">a PhanMem</param>
		/// <param name="b">a PhanMem</param>
		/// <returns></returns>
		public int Compare(PhanMem a, PhanMem b)
		{
			// The enum name serves as the property name passed to the comparer; a new comparer is
			// made on every call, so a change to WhichComparison takes effect at once.
			EntityPropertyComparer theComparer = new EntityPropertyComparer(whichComparison.ToString());
			return theComparer.Compare(a, b);
		}
		#endregion
		#region Public Properties
		
		/// <summary>
		/// WhichComparison
		/// </summary>
		public PhanMemColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
		#endregion
	}

	#endregion
}
