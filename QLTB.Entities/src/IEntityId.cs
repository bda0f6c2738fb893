namespace QLTB.Entities
{
	/// <summary>
	/// Exposes the entity Id
	/// </summary>
    public interface IEntityId<EntityKey> : IEntity where EntityKey: IEntityKey, new()
    {
        /// <summary>
        /// This property is used to hold the entity id while we are
        /// adding/deleting entities
        /// </summary>
        /// <value>The entity id.</value>
        EntityKey EntityId { get; set; }
    }
}
