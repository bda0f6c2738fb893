using System;
using QLTB.Data.Bases;
using QLTB.Entities;

namespace QLTB.Data.Bases
{	
	///<summary>
	/// Represents a Parameterized Sql Filter Builder for the Entity Type <see cref="KieuSapXep"/>:<br/>
	/// Class that derives from <see cref="ParameterizedSqlFilterBuilder&lt;KieuSapXepColumn&gt;"/>.
	///</summary>
	[CLSCompliant(true)]
	public class KieuSapXepParameterBuilder : ParameterizedSqlFilterBuilder<KieuSapXepColumn>
	{
		///<summary>
		/// Creates a new instance of the <see cref="KieuSapXepParameterBuilder"/> class.
		///</summary>
		public KieuSapXepParameterBuilder(): base() {}
		
		///<summary>
		/// Creates a new instance of the <see cref="KieuSapXepParameterBuilder"/> class.
		///</summary>
		public KieuSapXepParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="KieuSapXepParameterBuilder"/> class.
		///</summary>
		public KieuSapXepParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
    }
}
