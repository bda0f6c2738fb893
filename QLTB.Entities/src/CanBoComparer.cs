/*
 * Orders CanBo entities by one chosen column. Compare turns the column enum into its member name
 * and passes both entities to an EntityPropertyComparer. Equals treats a zero comparison as a
 * match.
 */
#region Using Directives
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using QLTB.Entities;
#endregion

namespace QLTB.Entities
{
	#region CanBoComparer
	public class CanBoComparer : IComparer<CanBo>
	{
		
		private CanBoColumn whichComparison;

		#region Constructors
		/// <summary>
		/// Without a column, whichComparison holds the enum's zero value.
		/// </summary>
		public CanBoComparer()
		{
		}
		
		public CanBoComparer(CanBoColumn column)
		{
			this.whichComparison = column;
		}
		#endregion

		#region Public Members

		public bool Equals(CanBo a, CanBo b)
		{
			return this.Compare(a,b) == 0;
		}
		
		public int GetHashCode(CanBo entity)
		{
			return entity.GetHashCode();
		}
		
		public int Compare(CanBo a, CanBo b)
		{
		    // A new comparer is built on each call, so a change to WhichComparison applies from
		    // the next comparison.
		    EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
		    return comparer.Compare(a,b);
		}		
		#endregion

		#region Properties

		public CanBoColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}		
		#endregion
	} // End Class
	#endregion
} // end namespace
