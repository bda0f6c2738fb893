using System;

using QLTB.Data.Bases;

namespace QLTB.Data
{	
	///<summary>
	/// Represents a strongly typed way to create and compose <see cref="GiaiDapQuery"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class GiaiDapQuery : GiaiDapParameterBuilder
	{
		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapQuery"/> class.
		///</summary>
		public GiaiDapQuery() : base () {}
		
		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapQuery"/> class.
		///</summary>
		public GiaiDapQuery(bool ignoreCase) : base (ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapQuery"/> class.
		///</summary>
		public GiaiDapQuery(bool ignoreCase, bool useAnd) : base (ignoreCase, useAnd) {}
	}
}
