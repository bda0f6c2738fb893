namespace QLTB.Entities
{
    using System;
 
    using Microsoft.Practices.EnterpriseLibrary.Caching;
 
    /// <summary>
	/// Exposes the extended caching options of a cached entity.
	/// </summary>
    internal interface IEntityCacheItem
    {
        /// <summary>
        /// Gets or sets the duration of the entity cache.
        /// </summary>
        /// <value>The duration of the entity cache.</value>
        TimeSpan EntityCacheDuration { get; set; }

        /// <summary>
        /// Gets or sets the entity cache item priority.
        /// </summary>
        /// <value>The entity cache item priority.</value>
        CacheItemPriority EntityCacheItemPriority { get; set; }

		/// <summary>
		/// Gets or sets the entity cache item expiration.
		/// </summary>
		/// <value>The entity cache item expiration.</value>
        ICacheItemExpiration EntityCacheItemExpiration { get; set; }

        /// <summary>
        /// Gets or sets the entity cache item refresh action.
        /// </summary>
        /// <value>The entity cache item refresh action.</value>
        ICacheItemRefreshAction EntityCacheItemRefreshAction { get; set; }
    }
}
