using System;
using QLTB.Data.Bases;
using QLTB.Entities;

namespace QLTB.Data.Bases
{	
	///<summary>
	/// Represents a Parameterized Sql Filter Builder for the Entity Type <see cref="ThoiKhoaBieu"/>:<br/>
	/// Class that derives from <see cref="ParameterizedSqlFilterBuilder&lt;ThoiKhoaBieuColumn&gt;"/>.
	///</summary>
	[CLSCompliant(true)]
	public class ThoiKhoaBieuParameterBuilder : ParameterizedSqlFilterBuilder<ThoiKhoaBieuColumn>
	{
		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuParameterBuilder"/> class.
		///</summary>
		public ThoiKhoaBieuParameterBuilder(): base() {}
		
		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuParameterBuilder"/> class.
		///</summary>
		public ThoiKhoaBieuParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuParameterBuilder"/> class.
		///</summary>
		public ThoiKhoaBieuParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
    }
}
