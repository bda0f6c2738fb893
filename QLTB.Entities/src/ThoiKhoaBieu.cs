#region Using Directives
using System;

using QLTB.Entities;
#endregion

namespace QLTB.Entities
{
	///<summary>
	///	This class is a Entity for the 'ThoiKhoaBieu' table
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ThoiKhoaBieu : ThoiKhoaBieuBase 
	{		

		#region Constructors
		///<summary>
		/// Creates a new <see cref="ThoiKhoaBieu"/> instance.
		///</summary>
		public ThoiKhoaBieu():base()
		{
		}
		#endregion
	}
}
