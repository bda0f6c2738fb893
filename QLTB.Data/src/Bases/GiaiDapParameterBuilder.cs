using System;
using QLTB.Data.Bases;
using QLTB.Entities;

namespace QLTB.Data.Bases
{	
	///<summary>
	/// Represents a Parameterized Sql Filter Builder for the Entity Type <see cref="GiaiDap"/>:<br/>
	/// Class that derives from <see cref="ParameterizedSqlFilterBuilder&lt;GiaiDapColumn&gt;"/>.
	///</summary>
	[CLSCompliant(true)]
	public class GiaiDapParameterBuilder : ParameterizedSqlFilterBuilder<GiaiDapColumn>
	{
		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapParameterBuilder"/> class.
		///</summary>
		public GiaiDapParameterBuilder(): base() {}
		
		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapParameterBuilder"/> class.
		///</summary>
		public GiaiDapParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapParameterBuilder"/> class.
		///</summary>
		public GiaiDapParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
    }
}
