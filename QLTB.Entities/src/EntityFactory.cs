/*
 * Creates entities from the assembly that holds this factory, which the constructor sets as
 * CurrentEntityAssembly.
 */
#region Using Directives
using System.Reflection;
using System.Xml.Serialization;

using QLTB.Entities;
#endregion
namespace QLTB.Entities
{
	public class EntityFactory: EntityFactoryBase, IEntityFactory
	{
		public EntityFactory()
		{
			CurrentEntityAssembly = typeof(EntityFactory).Assembly;
		}		
	}
}
