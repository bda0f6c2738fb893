using System;
using QLTB.Data.Bases;
using QLTB.Entities;

namespace QLTB.Data.Bases
{	
	///<summary>
	/// Represents a Parameterized Sql Filter Builder for the Entity Type <see cref="GiaiDap"/>:<br/>
	/// Class that derives from <see cref="SqlFilterBuilder&lt;GiaiDapColumn&gt;"/>.
	///</summary>
	[CLSCompliant(true)]
	public class GiaiDapFilterBuilder : SqlFilterBuilder<GiaiDapColumn>
	{
		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapFilterBuilder"/> class.
		///</summary>
		public GiaiDapFilterBuilder() : base() {}
		
		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapFilterBuilder"/> class.
		///</summary>
		public GiaiDapFilterBuilder(bool ignoreCase) : base(ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapFilterBuilder"/> class.
		///</summary>
		public GiaiDapFilterBuilder(bool ignoreCase, System.Boolean useAnd) : base(ignoreCase, useAnd) {}

    }
}
