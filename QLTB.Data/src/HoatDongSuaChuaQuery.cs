using System;

using QLTB.Data.Bases;

namespace QLTB.Data
{	
	///<summary>
	/// Represents a strongly typed way to create and compose <see cref="HoatDongSuaChuaQuery"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class HoatDongSuaChuaQuery : HoatDongSuaChuaParameterBuilder
	{
		///<summary>
		/// Creates a new instance of the <see cref="HoatDongSuaChuaQuery"/> class.
		///</summary>
		public HoatDongSuaChuaQuery() : base () {}
		
		///<summary>
		/// Creates a new instance of the <see cref="HoatDongSuaChuaQuery"/> class.
		///</summary>
		public HoatDongSuaChuaQuery(bool ignoreCase) : base (ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="HoatDongSuaChuaQuery"/> class.
		///</summary>
		public HoatDongSuaChuaQuery(bool ignoreCase, bool useAnd) : base (ignoreCase, useAnd) {}
	}
}
