namespace QLTB.Entities
{
	/// <summary>
	/// What a fill does with a tracked entity that is read again from the data store.
	/// </summary>
	public enum LoadPolicy
	{
		/// <summary>
		/// An unchanged entity is refreshed; one with pending changes keeps them.
		/// </summary>
		PreserveChanges,
		/// <summary>
		/// An entity with pending changes is overwritten by the stored values.
		/// </summary>
		DiscardChanges
	}
}
