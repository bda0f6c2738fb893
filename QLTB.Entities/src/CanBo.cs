/*
 * Declares the concrete serializable CanBo entity. It derives from CanBoBase and adds only a
 * public parameterless constructor, so all its other members come from that base.
 */
#region Using Directives

using System;

using QLTB.Entities;
using QLTB.Entities.Validation;

#endregion

namespace QLTB.Entities
{	
	/// <summary>
 	/// This class represents the domain model of 'CanBo' table.
	/// <para>This class can encapsulate data from the 'CanBo' table.</para>
 	/// </summary>
	/// <remarks>
	/// Comments for this entity type which will be copied to every domain class,
	/// instance member that references this entity type.
	/// </remarks>
	[Serializable]
    [CLSCompliant(true)]
	public class CanBo : CanBoBase
	{	
		#region Constructors

        public CanBo()
		{}
		#endregion  Constructors
	}
}
