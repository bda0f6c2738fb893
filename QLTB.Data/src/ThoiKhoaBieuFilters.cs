using System;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Data
{	
	///<summary>
	/// Represents a strongly typed way to create and compose <see cref="ThoiKhoaBieuFilters"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class ThoiKhoaBieuFilters : ThoiKhoaBieuFilterBuilder
	{	
		#region Constructors

		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuFilters"/> class.
		///</summary>
		public ThoiKhoaBieuFilters() : base() { }
		
		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuFilters"/> class.
		///</summary>
		public ThoiKhoaBieuFilters(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuFilters"/> class.
		///</summary>
		public ThoiKhoaBieuFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
}
