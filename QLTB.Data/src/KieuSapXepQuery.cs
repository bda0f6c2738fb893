using System;

using QLTB.Data.Bases;

namespace QLTB.Data
{	
	///<summary>
	/// Represents a strongly typed way to create and compose <see cref="KieuSapXepQuery"/> instances.
	///</summary>
	[CLSCompliant(true)]
	public class KieuSapXepQuery : KieuSapXepParameterBuilder
	{
		///<summary>
		/// Creates a new instance of the <see cref="KieuSapXepQuery"/> class.
		///</summary>
		public KieuSapXepQuery() : base () {}
		
		///<summary>
		/// Creates a new instance of the <see cref="KieuSapXepQuery"/> class.
		///</summary>
		public KieuSapXepQuery(bool ignoreCase) : base (ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="KieuSapXepQuery"/> class.
		///</summary>
		public KieuSapXepQuery(bool ignoreCase, bool useAnd) : base (ignoreCase, useAnd) {}

	}
}
