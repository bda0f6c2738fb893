using System;
using System.Reflection;

namespace QLTB.Entities
{
	/// <summary>
	/// Creates entity instances.
	/// </summary>
    public interface IEntityFactory
    {
        /// <summary>
        /// Creates a new instance of an entity.  This base class is used by the provider.
        /// </summary>
        /// <param name="typeString">The typeof the entity.</param>
        /// <param name="defaultType">The default type.</param>
        /// <returns>A new instance of the appropriate entity.</returns>
        IEntity CreateEntity(string typeString, Type defaultType);

        /// <summary>
        /// Create an instance of an entity.  Mostly used to hydrate view entities.
        /// </summary>
        /// <param name="typeString">The typeof the entity.</param>
        /// <param name="defaultType">The default type.</param>
        /// <returns>A new instance of the appropriate entity.</returns>
		object CreateViewEntity(string typeString, Type defaultType);

        /// <summary>
        /// Gets or sets the current entity assembly.
        /// </summary>
        /// <value>The current entity assembly.</value>
		Assembly CurrentEntityAssembly { get; set; }
	}
}
