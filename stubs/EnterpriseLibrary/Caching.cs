// Stands in for the Enterprise Library's caching types (the library is not served by NuGet).
// QLTB only names these three types, in QLTB.Entities' internal IEntityCacheItem; nothing in the
// project reads a member of them, so they declare none.
namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
	/// <summary>
	/// The priority of a cached item.
	/// </summary>
	public enum CacheItemPriority
	{
	}

	/// <summary>
	/// Decides when a cached item expires.
	/// </summary>
	public interface ICacheItemExpiration
	{
	}

	/// <summary>
	/// Refreshes a cached item once it has expired.
	/// </summary>
	public interface ICacheItemRefreshAction
	{
	}
}
