/*
 * Declares the concrete SinhVien entity that the base class's factory, Copy and CancelEdit create
 * or cast to. It adds only a public parameterless constructor.
 */
#region Using Directives

using System;

using QLTB.Entities;
using QLTB.Entities.Validation;

#endregion

namespace QLTB.Entities
{	
	/// <summary>
 	/// This class represents the domain model of 'SinhVien' table.
	/// <para>This class can encapsulate data from the 'SinhVien' table.</para>
 	/// </summary>
	/// <remarks>
	/// Comments for this entity type which will be copied to every domain class,
	/// instance member that references this entity type.
	/// </remarks>
	[Serializable]
    [CLSCompliant(true)]
	public class SinhVien : SinhVienBase
	{	
		#region Constructors

        /// <summary>
        /// Runs the base constructor, which starts the entity with empty data in the Added state.
        /// </summary>
        public SinhVien()
		{}
		#endregion  Constructors
	}
}
