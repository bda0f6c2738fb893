using System;
using QLTB.Entities;


	
namespace QLTB.Entities
{
	///<summary>
	/// An object representation of the 'PhanMem' table. [No description found]
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class PhanMem : PhanMemBase
	{	
	    #region Constructors
		///<summary>
		/// Creates a new <see cref="PhanMem"/> instance.
		///</summary>
		public PhanMem() : base() {}
		#endregion Constructors
	}
}
