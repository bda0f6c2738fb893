/*
 * Orders QuyenCanBo entities by one chosen column. Compare turns the column enum into its member
 * name and passes both entities to an EntityPropertyComparer. Equals treats a zero comparison as a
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
	#region QuyenCanBoComparer
	public class QuyenCanBoComparer : IComparer<QuyenCanBo>
	{
		
		private QuyenCanBoColumn whichComparison;

		#region Constructors
		/// <summary>
		/// Without a column, whichComparison holds the enum's zero value.
		/// </summary>
		public QuyenCanBoComparer()
		{
		}
		
		public QuyenCanBoComparer(QuyenCanBoColumn column)
		{
			this.whichComparison = column;
		}
		#endregion

		#region Public Members

		public bool Equals(QuyenCanBo a, QuyenCanBo b)
		{
			return this.Compare(a,b) == 0;
		}
		
		/// <summary>
		/// The hash comes from the entity's own GetHashCode over MaQuyen and TenQuyen, not from the
		/// chosen column.
		/// </summary>
		public int GetHashCode(QuyenCanBo entity)
		{
			return entity.GetHashCode();
		}
		
		public int Compare(QuyenCanBo a, QuyenCanBo b)
		{
		    // A new comparer is built on each call, so a change to WhichComparison applies from
		    // the next comparison.
		    EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
		    return comparer.Compare(a,b);
		}		
		#endregion

		#region Properties

		public QuyenCanBoColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}		
		#endregion
	} // End Class
	#endregion
} // end namespace
