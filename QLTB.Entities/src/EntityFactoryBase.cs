using System;
using System.Reflection;

namespace QLTB.Entities
{
	/// <summary>
	/// Creates entities by type name from <see cref="CurrentEntityAssembly"/>.
	/// </summary>
	public abstract class EntityFactoryBase
	{
		private Assembly currentEntityAssembly;

		/// <summary>
		/// The assembly the entity types are looked up in.
		/// </summary>
		public Assembly CurrentEntityAssembly
		{
			get { return currentEntityAssembly; }
			set { currentEntityAssembly = value; }
		}

		/// <summary>
		/// Creates the entity named by typeString, e.g. "GiaiDap", looked up in
		/// <see cref="CurrentEntityAssembly"/> by itself or in the default type's namespace;
		/// when neither is found, an instance of the default type.
		/// </summary>
		public virtual IEntity CreateEntity(string typeString, Type defaultType)
		{
			return (IEntity)CreateViewEntity(typeString, defaultType);
		}

		/// <summary>
		/// Creates the object named by typeString in the same way as <see cref="CreateEntity"/>.
		/// </summary>
		public virtual object CreateViewEntity(string typeString, Type defaultType)
		{
			Type type = null;
			if (currentEntityAssembly != null && !string.IsNullOrEmpty(typeString))
			{
				type = currentEntityAssembly.GetType(typeString, false)
					?? currentEntityAssembly.GetType(defaultType.Namespace + "." + typeString, false);
			}
			return Activator.CreateInstance(type ?? defaultType);
		}
	}
}
