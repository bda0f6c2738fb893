#region

using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Common;

#endregion

namespace QLTB.Entities
{	
	#region ThietBiComparer
	///<summary>
	/// Represents the method that will handle the <see cref="ThietBi"/> comparing.
	///</summary>
	public class ThietBiComparer : System.Collections.Generic.IComparer<ThietBi>
	{
		/// <summary>
		/// With the parameterless constructor this stays at the enum's default value until
		/// WhichComparison is set.
		/// </summary>
		private ThietBiColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiComparer"/> class.
		/// </summary>
		public ThietBiComparer(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiComparer"/> class.
		/// </summary>
		/// <param name="column">The <see cref="ThietBiColumn"/> to sort.</param>
		public ThietBiComparer(ThietBiColumn column)
		{
			whichComparison = column;
		}
		
		
		///<summary>
		/// Determines whether the specified <see cref="ThietBi"/> instances are considered equal. 
		///</summary>
		///<param name="a">The first <see cref="QLTB.Entities.ThietBi"/> to compare.</param>
		///<param name="b">The second <see cref="QLTB.Entities.ThietBi"/> to compare.</param> 
		///<returns>true if the specified objects are equal, false otherwise.</returns>
		public bool Equals(ThietBi a, ThietBi b)
		{
			// True when the chosen column compares equal, even if other columns differ.
			return (Compare(a,b) == 0);
		}
		
		///<summary>
		/// Determines whether the specified <see cref="ThietBi"/> instance is considered equal to another instance. 
		///</summary>
		///<param name="entity">The <see cref="QLTB.Entities.ThietBi"/> instance to compare to.</param>
		///<returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		public int GetHashCode(ThietBi entity)
		{
			// Uses the entity's value hash over all columns, not only the compared column.
			return entity.GetHashCode();
		}
		
		///<summary>
		/// Compares the specified 'a' and 'b' <see cref="ThietBi"/> instances .
		///</summary>
		///<param name="a">The first object to compare.</param>
		///<param name="b">The second object to compare.</param>
		///<returns>A signed number indicating the relative values of 'a' and 'b'.</returns>
		public int Compare(ThietBi a, ThietBi b)
		{
			// Compares by property name, so each ThietBiColumn member name must match a ThietBi
			// property. A new comparer is built on every call.
			EntityPropertyComparer theComparer = new EntityPropertyComparer(whichComparison.ToString());
			return theComparer.Compare(a,b);
		}

		/// <summary>
		/// Gets or sets the type of the comparison.
		/// </summary>
		/// <value>The type of the which comparison.</value>
		public ThietBiColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
	    }
	}
	#endregion
}
