using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// Lets an object provide its own cloning, reusing copies already made.
	/// </summary>
	public interface ICloneableEx
	{
		/// <summary>
		/// Creates a clone of the current object.
		/// </summary>
		/// <param name="existingCopies">The copies already made, keyed by their originals.</param>
		object Clone(IDictionary existingCopies);
	}
}
