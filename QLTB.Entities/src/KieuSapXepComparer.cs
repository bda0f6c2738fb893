#region

using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Common;

#endregion

namespace QLTB.Entities
{	
	#region KieuSapXepComparer
	///<summary>
	/// Represents the method that will handle the <see cref="KieuSapXep"/> comparing.
	///</summary>
	public class KieuSapXepComparer : System.Collections.Generic.IComparer<KieuSapXep>
	{
		/// <summary>
		/// With the parameterless constructor this stays at the enum's default value until
		/// WhichComparison is set.
		/// </summary>
		private KieuSapXepColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXepComparer"/> class.
		/// </summary>
		public KieuSapXepComparer(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXepComparer"/> class.
		/// </summary>
		/// <param name="column">The <see cref="KieuSapXepColumn"/> to sort.</param>
		public KieuSapXepComparer(KieuSapXepColumn column)
		{
			whichComparison = column;
		}
		
		
		///<summary>
		/// Determines whether the specified <see cref="KieuSapXep"/> instances are considered equal. 
		///</summary>
		///<param name="a">The first <see cref="QLTB.Entities.KieuSapXep"/> to compare.</param>
		///<param name="b">The second <see cref="QLTB.Entities.KieuSapXep"/> to compare.</param> 
		///<returns>true if the specified objects are equal, false otherwise.</returns>
		public bool Equals(KieuSapXep a, KieuSapXep b)
		{
			// True when the chosen column compares equal, even if other columns differ.
			return (Compare(a,b) == 0);
		}
		
		///<summary>
		/// Determines whether the specified <see cref="KieuSapXep"/> instance is considered equal to another instance. 
		///</summary>
		///<param name="entity">The <see cref="QLTB.Entities.KieuSapXep"/> instance to compare to.</param>
		///<returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		public int GetHashCode(KieuSapXep entity)
		{
			// Uses the entity's own GetHashCode, not a hash of the compared column.
			return entity.GetHashCode();
		}
		
		///<summary>
		/// Compares the specified 'a' and 'b' <see cref="KieuSapXep"/> instances .
		///</summary>
		///<param name="a">The first object to compare.</param>
		///<param name="b">The second object to compare.</param>
		///<returns>A signed number indicating the relative values of 'a' and 'b'.</returns>
		public int Compare(KieuSapXep a, KieuSapXep b)
		{
			// Compares by property name, so each KieuSapXepColumn member name must match a
			// KieuSapXep property. A new comparer is built on every call.
			EntityPropertyComparer theComparer = new EntityPropertyComparer(whichComparison.ToString());
			return theComparer.Compare(a,b);
		}

		/// <summary>
		/// Gets or sets the type of the comparison.
		/// </summary>
		/// <value>The type of the which comparison.</value>
		public KieuSapXepColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
	    }
	}
	#endregion
}
