#region Using Directives


using QLTB.Entities;
using QLTB.Data;


#endregion

namespace QLTB.Data.Bases
{	
	/// <summary>
	/// This class is the base class for any <see cref="LoaiTinhTrangProviderBase"/> implementation.
	/// </summary>
	public abstract class LoaiTinhTrangProviderBase : LoaiTinhTrangProviderBaseCore
	{		
    } // end class
} // end namespace
