using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// Compares two objects by the value of one of their properties, named by the caller; a null
	/// value sorts first.
	/// </summary>
	public class EntityPropertyComparer : IComparer
	{
		private string propertyName;

		/// <summary>
		/// Initializes a new instance comparing by the named property, e.g. "TenThietBi".
		/// </summary>
		public EntityPropertyComparer(string propertyName)
		{
			this.propertyName = propertyName;
		}

		/// <summary>
		/// Compares the property values of a and b: less than 0 when a's is smaller, 0 when they
		/// are equal, greater than 0 when a's is larger.
		/// </summary>
		public int Compare(object a, object b)
		{
			return Comparer.Default.Compare(GetValue(a), GetValue(b));
		}

		private object GetValue(object item)
		{
			if (item == null)
				return null;
			return item.GetType().GetProperty(propertyName).GetValue(item, null);
		}
	}
}
