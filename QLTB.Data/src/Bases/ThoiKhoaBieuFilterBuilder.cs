using System;
using QLTB.Data.Bases;
using QLTB.Entities;

namespace QLTB.Data.Bases
{	
	///<summary>
	/// Represents a Parameterized Sql Filter Builder for the Entity Type <see cref="ThoiKhoaBieu"/>:<br/>
	/// Class that derives from <see cref="SqlFilterBuilder&lt;ThoiKhoaBieuColumn&gt;"/>.
	///</summary>
	[CLSCompliant(true)]
	public class ThoiKhoaBieuFilterBuilder : SqlFilterBuilder<ThoiKhoaBieuColumn>
	{
		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuFilterBuilder"/> class.
		///</summary>
		public ThoiKhoaBieuFilterBuilder() : base() {}
		
		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuFilterBuilder"/> class.
		///</summary>
		public ThoiKhoaBieuFilterBuilder(bool ignoreCase) : base(ignoreCase) {}

		///<summary>
		/// Creates a new instance of the <see cref="ThoiKhoaBieuFilterBuilder"/> class.
		///</summary>
		public ThoiKhoaBieuFilterBuilder(bool ignoreCase, System.Boolean useAnd) : base(ignoreCase, useAnd) {}

    }
}
