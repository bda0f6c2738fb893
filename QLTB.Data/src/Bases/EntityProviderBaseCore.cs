using System;

using QLTB.Entities;

namespace QLTB.Data.Bases
{
	/// <summary>
	/// The base of every entity provider: the calls each provider implements for its table, and
	/// the overloads, saves and deep load/save walks built on them. A null transaction manager runs
	/// a call on a connection of its own.
	/// </summary>
	public abstract class EntityProviderBase<Entity, EntityKey>
		where Entity : class, IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		/// <summary>Raised before a provider runs a command.</summary>
		public event EventHandler<CommandEventArgs> DataRequesting;

		/// <summary>Raised after a provider has run a command.</summary>
		public event EventHandler<CommandEventArgs> DataRequested;

		#region Implemented by each provider

		/// <summary>Gets the row with the key, or null.</summary>
		public abstract Entity Get(TransactionManager transactionManager, EntityKey key, int start, int pageLength);

		/// <summary>Gets all rows (start and pageLength page them).</summary>
		public abstract TList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		/// <summary>Gets the rows the where clause selects, in the order given, page start (0-based) of pageLength rows (0: all); count is the total.</summary>
		public abstract TList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>Gets the rows whose columns equal the values in the where clause ("Col = value AND …", or OR).</summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);

		/// <summary>Gets the rows the filter parameters select, in the order given, from row start.</summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		/// <summary>Inserts the entity (its key is set when the database assigns it).</summary>
		public abstract bool Insert(TransactionManager transactionManager, Entity entity);

		/// <summary>Updates the entity's row.</summary>
		public abstract bool Update(TransactionManager transactionManager, Entity entity);

		/// <summary>Deletes the row with the key.</summary>
		public abstract bool Delete(TransactionManager transactionManager, EntityKey key);

		/// <summary>Inserts the added entities of the list in one bulk copy.</summary>
		public abstract void BulkInsert(TransactionManager transactionManager, TList<Entity> entities);

		/// <summary>
		/// Loads the entity's relations that the session takes, and with deep their relations in
		/// turn. An entity without relations has nothing to load.
		/// </summary>
		public virtual void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
		}

		/// <summary>
		/// Saves the entity and the relations that the session takes. An entity without relations
		/// is only saved.
		/// </summary>
		public virtual bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
			Save(transactionManager, entity);
			return true;
		}

		#endregion

		#region Overloads

		/// <summary>Gets the row with the key, or null.</summary>
		public Entity Get(EntityKey key)
		{
			return Get(null, key, 0, int.MaxValue);
		}

		/// <summary>Gets all rows.</summary>
		public TList<Entity> GetAll()
		{
			int count;
			return GetAll(null, 0, int.MaxValue, out count);
		}

		/// <summary>Gets all rows from row start, at most pageLength.</summary>
		public TList<Entity> GetAll(int start, int pageLength, out int count)
		{
			return GetAll(null, start, pageLength, out count);
		}

		/// <summary>Gets a page of the rows the where clause selects; count is the total.</summary>
		public TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			return GetPaged(null, whereClause, orderBy, start, pageLength, out count);
		}

		/// <summary>Gets the rows whose columns equal the values in the where clause.</summary>
		public TList<Entity> Find(string whereClause)
		{
			int count;
			return Find((TransactionManager)null, whereClause, 0, int.MaxValue, out count);
		}

		/// <summary>Gets the rows whose columns equal the values in the where clause, from row start.</summary>
		public TList<Entity> Find(string whereClause, int start, int pageLength, out int count)
		{
			return Find((TransactionManager)null, whereClause, start, pageLength, out count);
		}

		/// <summary>Gets the rows the filter parameters select, in the order given, from row start.</summary>
		public TList<Entity> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			return Find(null, parameters, orderBy, start, pageLength, out count);
		}

		/// <summary>Inserts the entity.</summary>
		public bool Insert(Entity entity)
		{
			return Insert(null, entity);
		}

		/// <summary>Updates the entity's row.</summary>
		public bool Update(Entity entity)
		{
			return Update(null, entity);
		}

		/// <summary>Inserts each entity of the list.</summary>
		public void Insert(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
				Insert(transactionManager, entity);
		}

		/// <summary>Updates each entity of the list.</summary>
		public void Update(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
				Update(transactionManager, entity);
		}

		/// <summary>Deletes the entity's row.</summary>
		public bool Delete(TransactionManager transactionManager, Entity entity)
		{
			return Delete(transactionManager, entity.EntityId);
		}

		/// <summary>Deletes the row of each entity of the list.</summary>
		public void Delete(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
				Delete(transactionManager, entity);
		}

		/// <summary>
		/// Writes the entity as its state asks: inserts an added one, updates a changed one,
		/// deletes one marked deleted; an unchanged one is left as it is.
		/// </summary>
		public Entity Save(TransactionManager transactionManager, Entity entity)
		{
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, entity);
					break;
			}
			return entity;
		}

		/// <summary>
		/// Deletes the entities removed from the list, then saves each entity in it.
		/// </summary>
		public TList<Entity> Save(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities.DeletedItems)
				Delete(transactionManager, entity);
			entities.DeletedItems.Clear();
			foreach (Entity entity in entities)
				Save(transactionManager, entity);
			return entities;
		}

		#endregion

		#region Deep load and save

		/// <summary>Loads all the entity's relations, and with deep theirs in turn.</summary>
		public void DeepLoad(Entity entity, bool deep)
		{
			DeepLoad(null, entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Loads the entity's relations of the child types (all when none is given) or all but
		/// them, and with deep their relations in turn.
		/// </summary>
		public void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>Deep loads each entity of the list.</summary>
		public void DeepLoad(TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(null, entities, deep, deepLoadType, childTypes);
		}

		/// <summary>Deep loads each entity of the list.</summary>
		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entities, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>Deep loads each entity of the list within the session.</summary>
		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			foreach (Entity entity in entities)
				DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, innerList);
		}

		/// <summary>
		/// Saves the entity with its relations of the child types (all when none is given) or all
		/// but them.
		/// </summary>
		public bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entity, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>Deep saves each entity of the list.</summary>
		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entities, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>
		/// Deep saves each entity of the list and those removed from it (which deletes them).
		/// </summary>
		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			foreach (Entity entity in entities.DeletedItems)
				DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
			entities.DeletedItems.Clear();
			foreach (Entity entity in entities)
				DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
			return true;
		}

		/// <summary>
		/// Whether a deep load takes the entity's relation named by key ("Type|Property" or
		/// "List&lt;Type&gt;|Property").
		/// </summary>
		protected bool CanDeepLoad(IEntity entity, string key, DeepLoadType deepLoadType, DeepSession innerList)
		{
			return entity != null && innerList.Takes(key, deepLoadType == DeepLoadType.IncludeChildren, true);
		}

		/// <summary>
		/// Whether a deep save takes the relation named by key of the entity (or list) given.
		/// </summary>
		protected bool CanDeepSave(object entity, string key, DeepSaveType deepSaveType, DeepSession innerList)
		{
			return entity != null && innerList.Takes(key, deepSaveType == DeepSaveType.IncludeChildren, false);
		}

		#endregion

		/// <summary>Raises <see cref="DataRequesting"/>.</summary>
		protected virtual void OnDataRequesting(CommandEventArgs e)
		{
			if (DataRequesting != null)
				DataRequesting(this, e);
		}

		/// <summary>Raises <see cref="DataRequested"/>.</summary>
		protected virtual void OnDataRequested(CommandEventArgs e)
		{
			if (DataRequested != null)
				DataRequested(this, e);
		}
	}
}
