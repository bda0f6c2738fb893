#region Using Directives

using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

using QLTB.Entities;
using QLTB.Entities.Validation;

#endregion

namespace QLTB.Entities
{
	/// <summary>
	/// Strongly-typed collection for the <see cref="PhongHoc"/> class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class PhongHoc : PhongHocBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PhongHoc"/> class.
		/// </summary>
		public PhongHoc() : base() {}
		#endregion
	}
}
