using System;

using QLTB.Data.Bases;

namespace QLTB.Data
{	
	///<summary>
	/// Represents a strongly typed way to create and compose <see cref="ThoiKhoaBieuQuery"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class ThoiKhoaBieuQuery : ThoiKhoaBieuParameterBuilder
	{
		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuQuery"/> class.
		///</summary>
		public ThoiKhoaBieuQuery() : base () {}
		
		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuQuery"/> class.
		///</summary>
		public ThoiKhoaBieuQuery(bool ignoreCase) : base (ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuQuery"/> class.
		///</summary>
		public ThoiKhoaBieuQuery(bool ignoreCase, bool useAnd) : base (ignoreCase, useAnd) {}
	}
}
