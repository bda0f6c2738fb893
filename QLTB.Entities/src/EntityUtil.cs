using System;
using System.ComponentModel;
using System.Reflection;

// In the namespace QLTB so that both the entity keys (QLTB.Entities) and the web library
// (QLTB.Web) find it without a using.
namespace QLTB
{
	/// <summary>
	/// Conversions and reflection helpers for the entity keys and the web parameters.
	/// </summary>
	public static class EntityUtil
	{
		/// <summary>
		/// Converts a value to the given type: null and DBNull give null, a nullable type takes its
		/// underlying type, a string is parsed by the type's converter (enums, Guid, DateTime, ...),
		/// anything else goes through <see cref="Convert.ChangeType(object, Type)"/>.
		/// </summary>
		public static object ChangeType(object value, Type conversionType)
		{
			if (value == null || value is DBNull)
				return null;
			Type type = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
			if (type.IsInstanceOfType(value))
				return value;
			if (value is string)
				return TypeDescriptor.GetConverter(type).ConvertFromInvariantString((string)value);
			if (type.IsEnum)
				return Enum.ToObject(type, value);
			return Convert.ChangeType(value, type);
		}

		/// <summary>
		/// Returns the type with the given name, looked up with <see cref="Type.GetType(string)"/>
		/// and then in every loaded assembly; null when none has it.
		/// </summary>
		public static Type GetType(string typeName)
		{
			if (string.IsNullOrEmpty(typeName))
				return null;
			Type type = Type.GetType(typeName, false, true);
			if (type != null)
				return type;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(typeName, false, true);
				if (type != null)
					return type;
			}
			return null;
		}

		/// <summary>
		/// Returns the value of the named property of the object.
		/// </summary>
		public static object GetPropertyValue(object item, string propertyName)
		{
			PropertyInfo property = item.GetType().GetProperty(propertyName);
			if (property == null)
				throw new ArgumentException("No property " + propertyName + " on " + item.GetType().FullName + ".", "propertyName");
			return property.GetValue(item, null);
		}
	}
}
