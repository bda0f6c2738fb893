using System;
using System.Text;

namespace QLTB.Entities
{
	/// <summary>
	/// Builds the keys the <see cref="EntityManager"/> tracks entities under.
	/// </summary>
	public static class EntityLocator
	{
		/// <summary>
		/// Returns the tracking key of the entity of the given type with the given primary key
		/// values: the type name and each value after a pipe, e.g. "GiaiDap|42", the same text
		/// as the entity's EntityTrackingKey.
		/// </summary>
		public static string ConstructKeyFromPkItems(Type entityType, params object[] pkItems)
		{
			StringBuilder key = new StringBuilder(entityType.Name);
			foreach (object item in pkItems)
				key.Append("|").Append(item);
			return key.ToString();
		}
	}
}
