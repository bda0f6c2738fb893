using System;
using System.Collections.Generic;

namespace QLTB.Entities
{
	/// <summary>
	/// Keeps the entities the data layer loads under their tracking keys ("Type|pk"), so that one
	/// row read twice yields the same object. Entities are held weakly: one nothing else refers to
	/// any more is dropped.
	/// </summary>
	public static class EntityManager
	{
		private static readonly Dictionary<string, WeakReference> trackedEntities = new Dictionary<string, WeakReference>();
		private static bool trackChangedEntities;

		/// <summary>
		/// Whether an entity stays tracked once it is changed. When false, a tracked entity
		/// stops being tracked as soon as one of its columns changes.
		/// </summary>
		public static bool TrackChangedEntities
		{
			get { return trackChangedEntities; }
			set { trackChangedEntities = value; }
		}

		/// <summary>
		/// Returns the tracked entity with the given key, or null when tracking is off or none
		/// is tracked under it.
		/// </summary>
		public static T LocateEntity<T>(string key, bool isTrackingEnabled) where T : class, IEntity
		{
			if (!isTrackingEnabled || key == null)
				return null;
			lock (trackedEntities)
			{
				WeakReference reference;
				if (trackedEntities.TryGetValue(key, out reference))
				{
					T entity = reference.Target as T;
					if (entity != null)
						return entity;
					trackedEntities.Remove(key);
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the tracked entity with the given key; else creates one through the factory
		/// type (an <see cref="IEntityFactory"/>; none means a plain new T) and, when tracking is
		/// on, tracks it under the key.
		/// </summary>
		/// <param name="key">The tracking key, e.g. "GiaiDap|42".</param>
		/// <param name="typeString">The entity's type name given to the factory.</param>
		/// <param name="entityFactoryType">The factory type, or null.</param>
		/// <param name="isTrackingEnabled">Whether entities are tracked.</param>
		public static T LocateOrCreate<T>(string key, string typeString, Type entityFactoryType, bool isTrackingEnabled) where T : class, IEntity, new()
		{
			T entity = LocateEntity<T>(key, isTrackingEnabled);
			if (entity != null)
				return entity;

			if (entityFactoryType != null)
				entity = ((IEntityFactory)Activator.CreateInstance(entityFactoryType)).CreateEntity(typeString, typeof(T)) as T;
			if (entity == null)
				entity = new T();

			if (isTrackingEnabled && key != null)
			{
				entity.EntityTrackingKey = key;
				entity.IsEntityTracked = true;
				lock (trackedEntities)
				{
					trackedEntities[key] = new WeakReference(entity);
				}
			}
			return entity;
		}

		/// <summary>
		/// Stops tracking the entity with the given key; a key that is not tracked is ignored.
		/// </summary>
		public static void StopTracking(string key)
		{
			if (key == null)
				return;
			lock (trackedEntities)
			{
				WeakReference reference;
				if (trackedEntities.TryGetValue(key, out reference))
				{
					IEntity entity = reference.Target as IEntity;
					if (entity != null)
						entity.IsEntityTracked = false;
					trackedEntities.Remove(key);
				}
			}
		}
	}
}
