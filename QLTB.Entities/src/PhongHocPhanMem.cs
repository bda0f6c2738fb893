#region using directives

using System;
using System.Runtime;

using System.Xml.Serialization;
using QLTB.Entities;
#endregion
namespace QLTB.Entities
{
	#region PhongHocPhanMem
	/// <summary>
	/// This class represents the object for the PhongHocPhanMem table.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class PhongHocPhanMem : PhongHocPhanMemBase
	{
		#region Standard Constructors
		
		/// <summary>
		///		Initializes a new instance of the <see cref="PhongHocPhanMem"></see> class.
		///</summary>
		public PhongHocPhanMem() : base(){}
		#endregion
	} // End Class
	#endregion
} // End Namespace
