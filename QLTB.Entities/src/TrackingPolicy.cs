using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The states an entity may be tracked in.
	/// </summary>
	[Flags]
	public enum TrackingPolicy : int
	{
		/// <summary>
		/// Values are single bits, so with Flags both can be combined into 3.
		/// </summary>
		TrackingUnchanged = 1,
		TrackingChanged = 2
	}
}
