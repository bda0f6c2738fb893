using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace QLTB.Entities
{
	/// <summary>
	/// Copying entities through serialization, and reading the attributes of enum members.
	/// </summary>
	public static class EntityHelper
	{
		/// <summary>
		/// Returns a copy of the object made by serializing it: the copy shares nothing with it,
		/// and fields marked NonSerialized (event handlers, parent lists) start empty.
		/// </summary>
		public static T Clone<T>(T item)
		{
			if (item == null)
				return default(T);
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, item);
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}

		/// <summary>
		/// Returns the attribute of the given type on an enum member, or null when it has none.
		/// </summary>
		public static TAttribute GetAttribute<TAttribute>(Enum value) where TAttribute : Attribute
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			if (field == null)
				return null;
			return (TAttribute)Attribute.GetCustomAttribute(field, typeof(TAttribute));
		}
	}
}
