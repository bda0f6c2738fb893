using System;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Data
{	
	///<summary>
	/// Represents a strongly typed way to create and compose <see cref="HoatDongSuaChuaFilters"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class HoatDongSuaChuaFilters : HoatDongSuaChuaFilterBuilder
	{	
		#region Constructors

		///<summary>
		/// Creates a new instance of the <see cref="HoatDongSuaChuaFilters"/> class.
		///</summary>
		public HoatDongSuaChuaFilters() : base() { }
		
		///<summary>
		/// Creates a new instance of the <see cref="HoatDongSuaChuaFilters"/> class.
		///</summary>
		public HoatDongSuaChuaFilters(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		/// Creates a new instance of the <see cref="HoatDongSuaChuaFilters"/> class.
		///</summary>
		public HoatDongSuaChuaFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
}
