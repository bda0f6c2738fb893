using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The state of an entity against the data store: what the next save must do with it.
	/// </summary>
	[Serializable]
	public enum EntityState
	{
		/// <summary>
		/// Loaded or saved, and not changed since.
		/// </summary>
		Unchanged = 0,
		/// <summary>
		/// New, to be inserted.
		/// </summary>
		Added = 1,
		/// <summary>
		/// Changed since it was loaded, to be updated.
		/// </summary>
		Changed = 2,
		/// <summary>
		/// Marked to be deleted.
		/// </summary>
		Deleted = 3
	}
}
