using System;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Data
{	
	///<summary>
	/// Represents a strongly typed way to create and compose <see cref="GiaiDapFilters"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class GiaiDapFilters : GiaiDapFilterBuilder
	{	
		#region Constructors

		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapFilters"/> class.
		///</summary>
		public GiaiDapFilters() : base() { }
		
		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapFilters"/> class.
		///</summary>
		public GiaiDapFilters(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		/// Creates a new instance of the <see cref="GiaiDapFilters"/> class.
		///</summary>
		public GiaiDapFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
}
